/*
 * Fills the terms page with fixed Arabic text split across eight text blocks, and offers
 * navigation buttons and social-link buttons. Next and Back ask the application's MainWindow to
 * swap in a freshly built page, worker or welcome, so no state from this page is carried forward.
 * The link buttons each pass one fixed address to Process.Start and stay on this page.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Final_installer
{
    /// <summary>
    /// Interaction logic for terms.xaml
    /// </summary>
    public partial class terms : Page
    {
        public terms()
        {
            InitializeComponent();
            string tt1 = @"تأكدنا أن تعريبنا يعمل مع النسخ الرقمية التي يوفرها المطورون على المتجر في وقت نشرنا له. ";                
                string tt2 = @"اختبرنا التعريب مع النسخ التي اشتريناها بأرقام الإصدارات المذكورة، ونضمن أنه يعمل وخال من الفايروسات. مسؤوليتنا تنتهي عند هذا الحد.";
                

                string tt3 = @"لا نتحمل مسؤولية أي مشاكل (عيوب تعريب، أخطاء برمجة، أعطال، فايروسات، تأثير على برامجكم الأخرى) تنتج عن قيام المستعمل بأي من التالي:" + "\n" + "\n";
                
                // The numbered items are joined with "\n" so each starts on its own line inside
                // one text block.
                string tt4 = @"1. استعمال النسخ المقرصنة بدل شراء اللعبة ودعم المطور - أمر نرفضه ولم نصمم التعريب لتلك النسخ ولا نتحمل تبعاته" +
                    "\n" + "2.تحميل تعريب هذه اللعبة من مواقع غير نجمة الصباح" +
                    "\n" + "3.تجربة تعريب اللعبة(وهو تعديل لملفاتها) على طور اللعب بالشبكة، مما سيؤدي لحظرك"+
                "\n" + "4.عدم الاحتفاظ بنسخة احتياطية من اللعبة الأصلية قبل تجربة التعريب، مما سيرغمك على إعادة تحميل اللعبة كلها لو حصلت أي مشكلة."
                +"\n"+ "5.انكسار التوافق بسبب تحديث المطور مستقبلا للعبة من جانبه. يرجى تجربة التعريب فقط على النسخة الصحيحة المذكورة(الرقم، المنصة، التاريخ) وإلا لا نضمن أن يعمل.";
                

                string tt5 = @"";

                string tt6 = @"هذا التعريب مجاني ومقدم من فريق نجمة الصباح على موقعه الرسمي، وبعض المواقع التي نوافق على نشرها فيه. لا نسمح لأحد بنشره، ببيعه، أو نسبه لنفسه. نتمنى منكم تنبيهنا لو حصلت مثل ذلك التصرفات.";
                
                string tt11 = @"";
                string tt7 = @"مشاكل التعريب:  للتبليغ عن أي مشاكل بخصوص التعريب، يرجى إستعمال قناة الأسئلة والشكاوي على سرفرنا على موقع ديسكورد.";
                

            // Each string goes into its own text block. Blocks termtext1, 3, 5 and 7 get two
            // trailing Environment.NewLine values, which leaves a blank line before the next
            // block. tt3 already ends with "\n\n", which separates it from the numbered list in
            // termtext3.
            termtext.Text = tt1;
            termtext1.Text = tt2 + Environment.NewLine + Environment.NewLine;
            termtext2.Text = tt3;
            termtext3.Text = tt4 + Environment.NewLine + Environment.NewLine;
            termtext4.Text = tt5;
            termtext5.Text = tt6 + Environment.NewLine + Environment.NewLine;
            termtext6.Text = tt11;
            termtext7.Text = tt7 + Environment.NewLine + Environment.NewLine;

        }

        /// <summary>
        /// The cast expects Application.Current.MainWindow to be a MainWindow; any other window
        /// type throws InvalidCastException. A new worker page is created on each click.
        /// </summary>
        private void next_Click(object sender, RoutedEventArgs e)
        {
            ((MainWindow)Application.Current.MainWindow).ChangeView(new worker());
        }

        /// <summary>
        /// Goes back by building a new welcome page rather than reusing an earlier instance.
        /// </summary>
        private void back_Click(object sender, RoutedEventArgs e)
        {
            ((MainWindow)Application.Current.MainWindow).ChangeView(new welcome());
        }

        /// <summary>
        /// kofi, dis, youtube, face and tw each pass their own fixed address to Process.Start and
        /// leave the installer view unchanged.
        /// </summary>
        private void kofi_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start("https://donate.example/team");
        }

        private void dis_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start("https://chat.example/invite");
        }

        private void youtube_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start("https://video.example/channel/team");
        }

        private void face_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start("https://social.example/team");
        }

        private void tw_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start("https://microblog.example/team");
        }
    }
}
