/*
 * Drives the email and password sign-in screen. The password is copied from the PasswordBox passed
 * as the PasswordChangedCommand parameter. LoginCommand is enabled only for a non-empty password
 * and a well-formed email. Running it flags activity and calls the user service on a new thread.
 * On success it stores the token and member id in UserInfo and sends the User under the
 * "MainViewModel" token, where MainLoginViewModel picks it up.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using log4net;
using Evvavex.Core.Helpers;
using Evvavex.Core.Model;
using Evvavex.Core.Services.Interfaces;
using ObriTor.Helpers;
using ObriTor.UIMessages;

namespace ObriTor.ViewModel
{
    public class LoginViewModel : ViewModelBase
    {
        private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private string _email;
        public string Password { get; set; }

        public string Email
        {
            get { return _email; }
            // The value is stored trimmed and lower-cased, so " ABC " is kept as "abc". Assigning
            // null throws from Trim before the field changes.
            set
            {
                _email = value.Trim().ToLower();
                this.RaisePropertyChanged(() => this.Email);
                this.LoginCommand.RaiseCanExecuteChanged();
            }
        }
        private readonly IUserService _userService;
        public LoginViewModel(IUserService userService)
        {
            try
            {
                _userService = userService;
                // Both commands are created before Email is assigned, because the Email setter
                // calls LoginCommand.RaiseCanExecuteChanged.
                LoginCommand = new RelayCommand(ExecuteLogin, CanExecuteLogin);
                PasswordChangedCommand = new RelayCommand<object>(ExecutePasswordChange);
                this.Email = "sample.user@mail.example";
            }
            catch (Exception ex)
            {
                logger.Info("Exception in LoginViewModel Calss LoginViewModel method : \r\n" + ex.ToString());
            }
        }

        public RelayCommand<object> PasswordChangedCommand { get; private set; }

        public void ExecutePasswordChange(object obj)
        {
            try
            {
                // Any argument other than a PasswordBox is ignored, leaving Password and the
                // command state unchanged.
                PasswordBox passwordBox = obj as PasswordBox;
                if (passwordBox != null)
                {
                    this.Password = passwordBox.Password;
                    this.LoginCommand.RaiseCanExecuteChanged();
                }
            }
            catch (Exception ex)
            {
                logger.Info("Exception in LoginViewModel Calss ExecutePasswordChange method : \r\n" + ex.ToString());
            }
        }
        public RelayCommand LoginCommand { get; private set; }
        public bool CanExecuteLogin()
        {
            try
            {
                if (!string.IsNullOrEmpty(this.Email) && !string.IsNullOrEmpty(this.Password))
                {
                    // Both fields must be non-empty before the email format is checked, so an
                    // empty password gives false however valid the email is.
                    return Utilities.IsValidEmail(this.Email);
                }
                return false;
            }
            catch (Exception ex)
            {
                logger.Info("Exception in LoginViewModel Calss CanExecuteLogin method : \r\n" + ex.ToString());
                return false;
            }
        }
        public void ExecuteLogin()
        {
            try
            {
                Messenger.Default.Send(new ActivityMessage { IsActive = true });
                // The inactive ActivityMessage is sent from this worker thread once LogIn returns;
                // LogIn catches its own errors.
                Thread newThread = new Thread(() =>
                                    {
                                        if (Utilities.CheckForInternetConnection())
                                        {
                                            LogIn();
                                        }
                                        else
                                        {
                                            MessageBox.Show("There is an netwrok issue or server is down ",
                                                "Network Issue",
                                                MessageBoxButton.OK,
                                                MessageBoxImage.Error);
                                        }
                                        Messenger.Default.Send(new ActivityMessage { IsActive = false });
                                    });//end thread
                newThread.Start();
            }
            catch (Exception ex)
            {
                logger.Info("Exception in LoginViewModel Calss ExecuteLogin method : \r\n" + ex.ToString());
            }
        }

        private void LogIn()
        {
            try
            {
                // A null user means the credentials were rejected and shows the invalid-login
                // dialog. An exception from this call is logged and reported as a network problem
                // instead.
                User validUser = _userService.Login(this.Email, this.Password, 0);
                if (validUser != null)
                {
                    // The token and member id are stored before the user is sent.
                    // CampaignAccessViewModel.ExecuteProceed reads UserInfo.Token later.
                    Evvavex.Core.Helpers.Utility.UserInfo.Token = validUser.Token;
                    Evvavex.Core.Helpers.Utility.UserInfo.MemberId = validUser.MemberId;
                    // The "MainViewModel" token routes this User to
                    // MainLoginViewModel.OnLoginSucceed, which forwards it to
                    // CampaignAccessViewModel.
                    Messenger.Default.Send(validUser, "MainViewModel");
                }
                else
                {
                    MessageBox.Show("Email/Password Wrong", "Invalid Login", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            catch (Exception ex)
            {
                logger.Info("Exception in LoginViewModel Calss LogIn method : \r\n" + ex.ToString());
                MessageBox.Show("There is an netwrok issue or server is down ",
                    "Network Issue",
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
            }
        }
    }
}
