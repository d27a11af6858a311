using System;
using System.Windows;
using System.Windows.Controls;
using System.Threading;
using System.IO;
using Microsoft.WindowsAPICodePack.Dialogs;
using System.Diagnostics;
using System.Windows.Media;

namespace Final_installer
{
    /// <summary>
    /// Interaction logic for location.xaml
    /// </summary>
    public partial class location : Page
    {

        /// <summary>
        /// Read once, when the location type is first used.
        /// </summary>
        public static MainWindow mainWindow = (MainWindow)Application.Current.MainWindow;
        public static string filepath;
        /// <summary>
        /// Cleared by next, set by install on a background thread and polled by loading when its
        /// video ends.
        /// </summary>
        public static bool done = false;


        public location()
        {
            InitializeComponent();
            string game_file = "COTS.exe";
            string prompt = "يرجى اختيار المجلد الذي يوجد فيه الملف " + game_file + " في جهازك."
                + Environment.NewLine +
                "في حال استعمالك لستيم، ستجده لو فتحت اللعبة في المكتبة ثم اخترت " + Environment.NewLine +
                "Browse Local Files من إعدادات اللعبة.";


            loc_text.Text = prompt;
        }



        /////           Click Events

        public static int no_folder_presses = 0;
        public static bool not_location = false;

        private void next_Click(object sender, RoutedEventArgs e)
        {

            // The placeholder text still showing means no folder was chosen. no_folder_presses is
            // static and counts such presses; every one shows the prompt.
            if (locdes.Text == "اختر مجلد اللعبة")
            {
                MessageBox.Show("يرجى تحديد مكان اللعبة");
                no_folder_presses += 1;
                return;
            }
            if (not_location == true)
            {
                MessageBox.Show("لم تختر المجلد الصحيح");
                return;
            }

            // An earlier copy may have left done set; loading must wait for this one.
            done = false;
            // install runs on its own thread so the UI keeps drawing during extraction. install
            // touches only static fields, not page controls. A new Thread is a foreground thread,
            // so the process stays alive until the copy ends.
            mainWindow.ChangeView(new loading());
            Thread copy_thread = new Thread(install);
            copy_thread.Start();
            
        }
        private void back_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.ChangeView(new worker());
        }

        private void location_Click(object sender, RoutedEventArgs e)
        {
            var fileDialog = new CommonOpenFileDialog();

            fileDialog.Title = "اختر مجلد اللعبة";
            fileDialog.IsFolderPicker = true;

            CommonFileDialogResult result = fileDialog.ShowDialog();
            string game_file = "COTS.exe";

            if (result == CommonFileDialogResult.Ok)
            {
                filepath = fileDialog.FileName; // File path

                P.FlowDirection = FlowDirection.LeftToRight;
                // Only the display is shortened; filepath keeps the full path. For example, a
                // 90-character path shows its first 72 characters plus "...".
                if (fileDialog.FileName.Length >= 72)
                {
                    locdes.Text = fileDialog.FileName.Substring(0, 72) + "...";
                }
                else
                {
                    locdes.Text = fileDialog.FileName;
                }


                // A folder is accepted only if it contains the file COTS.exe. Cancelling the
                // dialog leaves the previous choice and flags unchanged.
                if (!File.Exists(System.IO.Path.Combine(filepath, game_file)))
                {
                    not_location = true;
                    not_found.Foreground = Brushes.Red;
                    found.Foreground = Brushes.Transparent;
                }
                else
                {
                    not_location = false;
                    found.Foreground = Brushes.Green;
                    not_found.Foreground = Brushes.Transparent;
                }
            }

        }

        public static void install()
        {
            // The steps must run in this order: unpack the archive, extract it, copy the result.
            // done is set last so loading moves on only after the copy.
            string archive = "localization.7z";
            string extractpath = MainWindow.path;
            MainWindow.extract("NorveNor", extractpath, "assets", archive);
            MainWindow.extract_loc(extractpath, Path.Combine(extractpath, archive));
            // Copy thing:
            DirectoryInfo source = new DirectoryInfo(Path.Combine(extractpath, "localization"));
            DirectoryInfo target = new DirectoryInfo(filepath);
            CopyAll(source, target);
            done = true;
        }

        public static void CopyAll(DirectoryInfo source, DirectoryInfo target)
        {
            // Windows paths ignore case, so both names are lowered before comparing. This avoids
            // copying a folder onto itself.
            if (source.FullName.ToLower() == target.FullName.ToLower())
            {
                return;
            }
            // If the target does not exist, nothing is copied. Subfolders are created below before
            // recursing, so this check passes for them.
            if (!Directory.Exists(target.FullName))
            {
                return;
            }
            foreach (FileInfo fi in source.GetFiles())
            {
                // Existing files in the game folder are overwritten.
                fi.CopyTo(Path.Combine(target.ToString(), fi.Name), true);
            }

            // Copy each subdirectory using recursion.
            foreach (DirectoryInfo diSourceSubDir in source.GetDirectories())
            {
                DirectoryInfo nextTargetSubDir =
                    target.CreateSubdirectory(diSourceSubDir.Name);
                CopyAll(diSourceSubDir, nextTargetSubDir);
            }
        }

        private void kofi_Click(object sender, RoutedEventArgs e)
        {
            Process.Start("https://ko-fi.com/exampleteam");
        }

        private void dis_Click(object sender, RoutedEventArgs e)
        {
            Process.Start("https://discord.gg/EXAMPLE");
        }

        private void youtube_Click(object sender, RoutedEventArgs e)
        {
            Process.Start("https://www.youtube.com/channel/EXAMPLE_CHANNEL");
        }

        private void face_Click(object sender, RoutedEventArgs e)
        {
            Process.Start("https://www.facebook.com/exampleteam");
        }

        private void tw_Click(object sender, RoutedEventArgs e)
        {
            Process.Start("https://twitter.com/exampleteam");
        }
    }
}
