using System.Windows;
using System.Windows.Controls;

namespace ObriTor.Views.TabViews
{
    /// <summary>
    /// Interaction logic for LogoutControl.xaml
    /// </summary>
    public partial class LogoutControl : UserControl
    {
        /// <summary>
        /// Its markup holds a Logout button bound to LogoutControlViewModel.LogoutCommand.
        /// </summary>
        public LogoutControl()
        {
            InitializeComponent();
        }
    }
}
