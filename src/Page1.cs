/*
 * Plays a randomly chosen clip in the media element t, taken from a fixed folder of files named
 * 1.mp4 to 10.mp4. When a clip ends, Page_MediaEnded picks another at random and restarts
 * playback, so the page loops video for as long as it is shown.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Final_installer
{
    /// <summary>
    /// Interaction logic for Page1.xaml
    /// </summary>
    public partial class Page1 : Page
    {
        public Page1()
        {
            InitializeComponent();
            // Next(1, 11) excludes its upper bound, so a draw of 7 gives "7.mp4" and the range is
            // 1 to 10.
            string urlpath = new Random().Next(1, 11).ToString() + ".mp4";
            Uri url = new Uri(System.IO.Path.Combine(@"E:\c#\Final_installer\New folder", urlpath));
            t.Source = url;
            t.Play();
        }

        private void Page_MediaEnded(object sender, RoutedEventArgs e)
        {
            string urlpath = new Random().Next(1, 11).ToString() + ".mp4";
            Uri url = new Uri(System.IO.Path.Combine(@"E:\c#\Final_installer\New folder", urlpath));
            t.Source = url;
            // Rewinds to zero so the new clip starts from its beginning, even when the same number
            // is drawn again.
            t.Position = TimeSpan.Zero;
            t.Play();
        }
    }
}
