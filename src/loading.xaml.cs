/*
 * Plays a waiting video while location's copy thread runs, then moves to the finish page. The
 * constructor extracts 8.mp4 into MainWindow.path on the UI thread before playing it from that
 * folder. The remaining buttons open fixed web pages.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Diagnostics;

namespace Final_installer
{
    /// <summary>
    /// Interaction logic for loading.xaml
    /// </summary>
    public partial class loading : Page
    {
        public loading()
        {
            InitializeComponent();
            MainWindow.extract("Final_installer", MainWindow.path, "", "8.mp4");
            test.Source = new Uri(Path.Combine(MainWindow.path, "8.mp4"));
            test.Play();
        }
        private void Page_MediaEnded(Object sender, RoutedEventArgs e)
        {
            // location.done is checked only when the video ends. The finish page therefore appears
            // at the first end after the copy sets done, and until then the video rewinds and
            // loops.
            if (location.done)
            {
                ((MainWindow)Application.Current.MainWindow).ChangeView(new finish());
            }
            else
            {
                test.Position = TimeSpan.Zero;
                test.Play();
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
