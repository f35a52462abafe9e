/*
 * Code-behind for the home tab that opens links and switches between the dashboard items and the
 * lqp panel. ShowLqpPanel and HideLqpPanel set the same seven named elements in opposite
 * directions, and the click handlers call them.
 */
using System.Windows;
using System.Windows.Controls;

namespace ObriTor.Views.TabViews
{
    /// <summary>
    /// Interaction logic for HomeControl.xaml
    /// </summary>
    public partial class HomeControl : UserControl
    {
        public HomeControl()
        {
            InitializeComponent();
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The sender must be a Button with a non-null Tag, whose text goes straight to
            // Process.Start. Any other sender or a missing Tag throws a NullReferenceException.
            Button btn = sender as Button;
            string link = btn.Tag.ToString();
            System.Diagnostics.Process.Start(link);
        }

        private void AllLqp_Click(object sender, RoutedEventArgs e)
        {
            this.ShowLqpPanel();
        }

        private void home_Click(object sender, RoutedEventArgs e)
        {
            this.HideLqpPanel();
        }


        public void HideLqpPanel()
        {
            // Hidden, unlike Collapsed, keeps each hidden element's layout space reserved.
            this.lqpPanel.Visibility = Visibility.Hidden;
            this.todayTarget.Visibility = Visibility.Visible;
            this.weeklyTarget.Visibility = Visibility.Visible;
            this.campaignStatus.Visibility = Visibility.Visible;
            this.syncButton.Visibility = Visibility.Visible;
            this.homeButton.Visibility = Visibility.Hidden;
            this.allLqpButton.Visibility = Visibility.Visible;
        }


        public void ShowLqpPanel()
        {
            this.lqpPanel.Visibility = Visibility.Visible;
            this.todayTarget.Visibility = Visibility.Hidden;
            this.weeklyTarget.Visibility = Visibility.Hidden;
            this.campaignStatus.Visibility = Visibility.Hidden;
            this.syncButton.Visibility = Visibility.Hidden;
            this.allLqpButton.Visibility = Visibility.Hidden;
            this.homeButton.Visibility = Visibility.Visible;
        }
    }
}
