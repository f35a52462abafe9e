using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using ObriTor.UIMessages;

namespace ObriTor.ViewModel
{
    /// <summary>
    /// LogoutMessage returns MainViewModel and MainLoginViewModel to the login screen.
    /// </summary>
    public class LogoutControlViewModel : ViewModelBase
    {
        public LogoutControlViewModel()
        {
            LogoutCommand = new RelayCommand(() => Messenger.Default.Send(new LogoutMessage()));
        }

        public RelayCommand LogoutCommand { get; private set; }
    }
}
