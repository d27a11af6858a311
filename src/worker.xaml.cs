/*
 * A page in the installer's step sequence. Its next button swaps the main window's view to a fresh
 * location page, and its back button swaps it to a fresh terms page.
 */
using System.Windows;
using System.Windows.Controls;

namespace Final_installer
{
    /// <summary>
    /// Interaction logic for worker.xaml
    /// </summary>
    public partial class worker : Page
    {
        public worker()
        {
            InitializeComponent();
        }

        private void next_Click(object sender, RoutedEventArgs e)
        {
            ((MainWindow)Application.Current.MainWindow).ChangeView(new location());
        }

        private void back_Click(object sender, RoutedEventArgs e)
        {
            ((MainWindow)Application.Current.MainWindow).ChangeView(new terms());
        }
    }
}
