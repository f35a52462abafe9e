using System.Windows;
using System.Windows.Controls;
using ObriTor.ViewModel;

namespace ObriTor.Views
{
    /// <summary>
    /// Interaction logic for LoginControl.xaml
    /// </summary>
    public partial class LoginControl : UserControl
    {
        public LoginControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// PasswordBox.Password cannot be bound, so the box itself goes to PasswordChangedCommand.
        /// </summary>
        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            LoginViewModel viewModel = (sender as PasswordBox).DataContext as LoginViewModel;
            viewModel.PasswordChangedCommand.Execute(sender);
        }
    }
}
