using System.Windows;
using System.Windows.Controls;

namespace ObriTor.Views.TabViews
{
    /// <summary>
    /// Interaction logic for ActivityControl.xaml
    /// </summary>
    public partial class ActivityControl : UserControl
    {
        public ActivityControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the link the button carries in its Tag.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Button btn = (sender as Button);
            string s = btn.Tag.ToString();
            System.Diagnostics.Process.Start(s);
        }
    }
}
