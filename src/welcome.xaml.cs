/*
 * The installer's welcome page. Its constructor fills the header and intro text blocks with fixed
 * Arabic text, and the continue handler asks the application's main window to show the terms page.
 * The other handlers open fixed web pages, and a static helper paints a button with an image
 * resource.
 */
using System;
using System.IO;

namespace Final_installer
{
    /// <summary>
    /// Interaction logic for welcome.xaml
    /// </summary>
    public partial class welcome : System.Windows.Controls.Page
    {
        public welcome()
        {
            // This must run first, because header and intro are built from the XAML and are null
            // until it does.
            InitializeComponent();

            string title = "أهلاً وسهلاً بكم في مثبّت النجم الساطع";
            header.Text = title;
            string mssg = "يقدم لكم فريق النجم الساطع تعريب لعبة Call of the Sea، كما صدرت على منصة Steam بنسخة v1.5.3.0. أصدرنا هذه النسخة من التعريب بتاريخ 26/09/2022.";
            string mssg2 = "نرجو التأكد من تنزيل العبة من المتاجر المذكورة، وننصح بإغلاق اللعبة وأن مجلد اللعبة قابل للكتابة قبل تثبيت التعريب.";
            string mssg3 = "اضغط \"متابعة\" للمواصلة.";
            // Two newlines between the paragraphs leave one blank line between each.
            intro.Text = mssg + Environment.NewLine + Environment.NewLine + mssg2 + Environment.NewLine + Environment.NewLine + mssg3;
        }

        /// <summary>
        /// The cast throws InvalidCastException if the current main window is not a MainWindow.
        /// </summary>
        private void next_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ((MainWindow)System.Windows.Application.Current.MainWindow).ChangeView(new terms());
        }
        public static void background_button(string path, System.Windows.Controls.Button button)
        {
            // The path is a relative URI to a resource packed with the application. The decoded
            // frame becomes the button's background brush.
            var img = System.Windows.Media.Imaging.BitmapFrame.Create(System.Windows.Application.GetResourceStream(new Uri(path, UriKind.Relative)).Stream);
            var brush = new System.Windows.Media.ImageBrush();
            brush.ImageSource = img;
            button.Background = brush;
        }

        /// <summary>
        /// This and the four handlers below open a fixed address with Process.Start and keep no
        /// reference to the started process.
        /// </summary>
        private void kofi_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start(@"https://www.team.example/r/kofi.html");
        }

        private void dis_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start(@"https://www.team.example/r/discord.html");
        }

        private void youtube_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start(@"https://www.team.example/r/youtube.html");
        }

        private void face_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start(@"https://www.team.example/r/facebook.html");
        }

        private void tw_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start(@"https://www.team.example/r/twitter.html");
        }
    }
}
