/*
 * Shows the closing page with two suggested games. Each is a button whose background is the
 * bundled image loc/N.png and whose click opens the Nth entry of links. sug1ph is always drawn
 * from 1 to 25 and sug2ph from 26 to 50, so the first button reaches links[0] to links[24] and the
 * second reaches links[25] to links[49]. The constructor draws both numbers once, and kaman_Click
 * redraws them without repeating the previous pick. The other handlers switch pages, set
 * MainWindow.game_open, or open fixed web pages.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics;
using System.IO;
using System.Windows.Media.Imaging;
using System.Windows.Navigation;
using System.Windows.Media;


namespace Final_installer
{
    /// <summary>
    /// Interaction logic for finish.xaml
    /// </summary>
    public partial class finish : Page
    {
        /// <summary>
        /// Static, so the last picks survive when a new finish page is created, and the click
        /// handlers read whatever kaman_Click or the newest constructor stored last.
        /// </summary>
        static int sug1ph;
        static int sug2ph;
        /// <summary>
        /// Field initializers run before the constructor body, so these copy the picks left by an
        /// earlier page; the constructor then copies them again.
        /// </summary>
        int pre1 = sug1ph;
        int pre2 = sug2ph;

        // Huge list of games and their links

        string[] links = {
            "https://catalog.example/Katana-ZERO",
            "https://catalog.example/Luigi-s-Mansion",
            "https://catalog.example/Magic-Hat",
            "https://catalog.example/Mitsume-ga-Tooru",
            "https://catalog.example/Momotarou-Dengeki",
            "https://catalog.example/Moon-Crystal",
            "https://catalog.example/Oddmar",
            "https://catalog.example/Pause-Ahead",
            "https://catalog.example/Prince-Of-Persia",
            "https://catalog.example/ROKKO-CHAN",
            "https://catalog.example/Saiyuuki-World--Tenjoukai-no-Majin",
            "https://catalog.example/",
            "https://catalog.example/Journey-to-Silius",
            "https://catalog.example/Sky-Blazer",
            "https://catalog.example/Super-Mario-Bros-",
            "https://catalog.example/Shin-Megami-Tensei-Synchronicity-Prologue",
            "https://catalog.example/Star-Force",
            "https://catalog.example/Super-Mario-World",
            "https://catalog.example/Tenhou",
            "https://catalog.example/Ever-Forward",
            "https://catalog.example/Hue",
            "https://catalog.example/Ori-and-the-Blind-Forest-Definitive-Edition",
            "https://catalog.example/Untitled-Goose-Game",
            "https://catalog.example/Wanpaku-Kokkun-no-Gourmet-World",
            "https://catalog.example/Wario-Land-",
            "https://catalog.example/Wonder-Boy-III-The-Dragon-s-Trap",
            "https://catalog.example/Wonder-Boy-The-Dragon-s-Trap",
            "https://catalog.example/Zelda-The-Seeds-of-Darkness",
            "https://catalog.example/Persona--Golden",
            "https://catalog.example/Castlevania-Dawn-of-Sorrow",
            "https://catalog.example/The-Legend-of-Zelda-Breath-of-the-Wild",
            "https://catalog.example/Nine-Hours-Nine-Persons-Nine-Doors",
            "https://catalog.example/Alex-Kidd-In-Miracle-World",
            "https://catalog.example/Fire-Emblem-The-Binding-Blade",
            "https://catalog.example/Bloodstained-Ritual-of-the-Night",
            "https://catalog.example/Celeste",
            "https://catalog.example/Castlevania-II-Simon-s-Quest",
            "https://catalog.example/Danganronpa-Trigger-Happy-Havoc",
            "https://catalog.example/darq-complete-edition",
            "https://catalog.example/Demon-s-Crest",
            "https://catalog.example/Devil-May-Cry--Special-Edition",
            "https://catalog.example/Hollow-Knight",
            "https://catalog.example/Final-Fantast-VI",
            "https://catalog.example/final-fantasy-I-II-dawn-of-souls",
            "https://catalog.example/getting-over-it-with-bennett-foddy",
            "https://catalog.example/Gimmick",
            "https://catalog.example/pumpkin-jack",
            "https://catalog.example/Guacamelee-Super-Turbo-Championship-Edition",
            "https://catalog.example/Hebereke",
            "https://catalog.example/Helltaker"
        };
        
        public finish()
        {
            
            Random random = new Random();
            pre1 = sug1ph;
            pre2 = sug2ph;
            // Random.Next excludes its upper bound, so the ranges are 1..25 and 26..50 and the two
            // buttons never show the same game. The constructor does not compare against pre1 or
            // pre2, so a new page may repeat the last pick.
            sug1ph = random.Next(1, 26);
            sug2ph = random.Next(26, 51);
            InitializeComponent();

            //  1st suggested game button

            Stream ms1 = Application.GetResourceStream(new Uri("loc/" + sug1ph + ".png", UriKind.Relative)).Stream;
            // For sug1ph = 7 this decodes loc/7.png, which matches links[6], the entry that
            // sug1_Click opens.
            var imageSource1 = BitmapFrame.Create(ms1);
            sug1.Background = new ImageBrush()
            {
                ImageSource = imageSource1
            };

            // 2nd suggested game button

            Stream ms2 = Application.GetResourceStream(new Uri("loc/" + sug2ph + ".png", UriKind.Relative)).Stream;
            var imageSource2 = BitmapFrame.Create(ms2);
            sug2.Background = new ImageBrush()
            {
                ImageSource = imageSource2
            };
            
        }





        /// <summary>
        /// Moves on to the folder-choice page.
        /// </summary>
        private void next_Click(object sender, RoutedEventArgs e)
        {
            ((MainWindow)Application.Current.MainWindow).ChangeView(new location());
        }
        /// <summary>
        /// Returns to the loading page, which extracts and plays its video again. location.done is
        /// still true from the finished copy, so loading comes back here when that video ends.
        /// </summary>
        private void back_Click(object sender, RoutedEventArgs e)
        {

            ((MainWindow)Application.Current.MainWindow).ChangeView(new loading());
        }

        private void sug1_Click(object sender, RoutedEventArgs e)
        {
            // Subtracting one turns the 1-based pick into an array index: sug1ph 25 gives
            // links[24], the last entry this button can reach. The same URL becomes the tooltip
            // and is then handed to Process.Start.
            sug1.ToolTip = links[sug1ph - 1];
            Process.Start(links[sug1ph - 1]);
        }

        private void sug2_Click(object sender, RoutedEventArgs e)
        {
            // sug2ph runs from 26 to 50, so this reads links[25] through links[49], the last
            // entry.
            sug2.ToolTip = links[sug2ph - 1];
            Process.Start(links[sug2ph - 1]);
        }

        private void kaman_Click(object sender, RoutedEventArgs e)
        {
            // Redraws both picks and then reloads both images the same way the constructor does.
            Random random = new Random();
            pre1 = sug1ph;
            pre2 = sug2ph;
            sug1ph = random.Next(1, 26);
            sug2ph = random.Next(26, 51);
            if (pre1 == sug1ph)
            {
                // Draws again until the pick differs from the one just shown. If the previous
                // sug1ph was 12 and the new draw is also 12, the loop keeps drawing until it gets
                // one of the other 24 values, so each button changes on every click.
                while (pre1 == sug1ph)
                {
                    sug1ph = random.Next(1, 26);
                }
            }
            if (pre2 == sug2ph)
            {
                while (pre2 == sug2ph)
                {
                    sug2ph = random.Next(26, 51);
                }
            }
            Stream ms1 =
Application.GetResourceStream(new Uri("loc/" + sug1ph + ".png", UriKind.Relative)).Stream;
            var imageSource1 = BitmapFrame.Create(ms1);
            sug1.Background = new ImageBrush()
            {
                ImageSource = imageSource1
            };
            Stream ms2 =
Application.GetResourceStream(new Uri("loc/" + sug2ph + ".png", UriKind.Relative)).Stream;
            var imageSource2 = BitmapFrame.Create(ms2);
            sug2.Background = new ImageBrush()
            {
                ImageSource = imageSource2
            };
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Stores the check box state in the static MainWindow.game_open, so the value outlives
            // this page.
            MainWindow.game_open = true;
        }

        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            MainWindow.game_open = false;
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start("https://www.portal.example/site.html");
            // The fixed URL is opened rather than the hyperlink's own target, and marking the
            // routed event handled stops it from travelling further up the element tree.
            e.Handled = true;
        }

        /// <summary>
        /// Each of the remaining handlers passes one fixed page address to Process.Start.
        /// </summary>
        private void kofi_Click(object sender, RoutedEventArgs e)
        {
            Process.Start("https://www.portal.example/r/kofi.html");
        }

        private void dis_Click(object sender, RoutedEventArgs e)
        {
            Process.Start("https://www.portal.example/r/discord.html");
        }

        private void youtube_Click(object sender, RoutedEventArgs e)
        {
            Process.Start("https://www.portal.example/r/youtube.html");
        }

        private void face_Click(object sender, RoutedEventArgs e)
        {
            Process.Start("https://www.portal.example/r/facebook.html");
        }

        private void tw_Click(object sender, RoutedEventArgs e)
        {
            Process.Start("https://www.portal.example/r/twitter.html");
        }
    }
}
