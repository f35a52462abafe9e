/*
 * Collects a campaign id and access code after sign-in, checks them through the user service and,
 * on success, announces a completed login. A User forwarded under the "CampaignAccessViewModel"
 * messenger token fills CurrentUser and may replace the campaign id from PluginManager.
 * ProceedCommand is enabled only while both fields are non-empty. Running it raises a busy
 * ActivityMessage and does the network work on a new thread. A valid code then triggers
 * PluginManager.NotifyLogin and a LoginMessage, which MainViewModel uses to swap the login screen
 * for the tab panel.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using log4net;
using Evvavex.Core.BusinessLogic;
using Evvavex.Core.Model;
using Evvavex.Core.Services.Interfaces;
using ObriTor.Helpers;
using ObriTor.UIMessages;

namespace ObriTor.ViewModel
{
    public class CampaignAccessViewModel : ViewModelBase
    {
        private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IUserService _userService;

        private User _currentUser;
        public User CurrentUser
        {
            get { return _currentUser; }
            set
            {
                _currentUser = value;
                this.RaisePropertyChanged(() => this.CurrentUser);
            }
        }

        private string _accessCode;
        /// <summary>
        /// Each change to AccessCode or CampaignId re-queries ProceedCommand, so the bound button
        /// enables or disables as the user types.
        /// </summary>
        public string AccessCode
        {
            get { return _accessCode; }
            set
            {
                _accessCode = value;
                this.RaisePropertyChanged(() => this.AccessCode);
                this.ProceedCommand.RaiseCanExecuteChanged();
            }
        }
        private string _campaignId;
        public string CampaignId
        {
            get { return _campaignId; }
            set
            {
                _campaignId = value;
                this.RaisePropertyChanged(() => this.CampaignId);
                this.ProceedCommand.RaiseCanExecuteChanged();
            }
        }

        public CampaignAccessViewModel(IUserService userService)
        {
            try
            {
                _userService = userService;
                // The command must exist before the property setters below run, because each
                // setter calls ProceedCommand.RaiseCanExecuteChanged. In the other order the
                // setter would throw, and the catch would leave the fields unset.
                ProceedCommand = new RelayCommand(ExecuteProceedCommand, CanExecuteProceedCommand);
                // This registration lets MainLoginViewModel forward the logged-in User here; a
                // User sent before this object registers is not delivered to it.
                Messenger.Default.Register<User>(this, "CampaignAccessViewModel",
                    OnUserReceived);
                this.CurrentUser = new User();
                this.CampaignId = "";
                this.AccessCode = "ACCESS_CODE_PLACEHOLDER";
                this.CampaignId = "CAMP228";
            }
            catch (Exception ex)
            {
                logger.Info("Exception in CampaignAccessViewModel Calss CampaignAccessViewModel method : \r\n" + ex.ToString());
            }
        }

        public RelayCommand ProceedCommand { get; private set; }

        /// <summary>
        /// True only when both fields are non-empty; for example, an access code with an empty
        /// campaign id gives false.
        /// </summary>
        public bool CanExecuteProceedCommand()
        {
            try
            {
                if (!string.IsNullOrEmpty(this.AccessCode) && !string.IsNullOrEmpty(this.CampaignId))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                logger.Info("Exception in CampaignAccessViewModel Calss CanExecuteProceedCommand method : \r\n" + ex.ToString());
                return false;
            }
        }

        public void ExecuteProceedCommand()
        {
            try
            {
                Messenger.Default.Send(new ActivityMessage { IsActive = true });
                // The catch around this only covers creating and starting the thread, not the work
                // that runs inside it.
                Thread newThread = new Thread(() =>
                {
                    if (Utilities.CheckForInternetConnection())
                    {
                        ExecuteProceed();
                    }
                    else
                    {
                        MessageBox.Show("There is an netwrok issue or server is down ",
                            "Network Issue",
                            MessageBoxButton.OK,
                            MessageBoxImage.Error);
                    }
                    // ExecuteProceed catches its own exceptions, so this message is sent after
                    // success, a rejected code or a logged error, clearing the busy state set
                    // above.
                    Messenger.Default.Send(new ActivityMessage { IsActive = false });
                });
                newThread.Start();
            }
            catch (Exception ex)
            {
                logger.Info("Exception in CampaignAccessViewModel Calss ExecuteProceedCommand method : \r\n" + ex.ToString());
            }
        }

        private void ExecuteProceed()
        {
            try
            {
                // CampUID is set first because the access-code call below reads it back. The token
                // comes from UserInfo, which LoginViewModel.LogIn fills.
                PluginManager.Instance.CampUID = this.CampaignId;
                PluginManager.Instance.UpdateUserToken(Evvavex.Core.Helpers.Utility.UserInfo.Token);
                string email = Utilities.GetCurrentUserEmail();
                // The email is trimmed and lower-cased so the pseudo user and pseudo_name match. A
                // null email throws here, and the catch only logs it.
                email = email.ToLower().Trim();
                PluginManager.Instance.UpdatePseudouser(email);
                Evvavex.Core.Helpers.Utility.UserInfo.pseudo_name = email;

                var accessCodeResponse = _userService.IsValidAccessCode(PluginManager.Instance.CampUID, this.AccessCode, this.CurrentUser.MemberId, email);

                // A null response ends the method with no dialog, and the worker thread still
                // sends the inactive ActivityMessage.
                if (accessCodeResponse != null)
                {
                    // A value that Convert.ToBoolean cannot convert throws, and the catch logs it
                    // without showing a dialog.
                    bool status = Convert.ToBoolean(accessCodeResponse.is_valid);
                    string message = string.Empty;
                    if (status)
                    {
                        // PluginManager is notified with the employee-type result before
                        // LoginMessage is sent.
                        PluginManager.Instance.NotifyLogin(_userService.IsValidEmployeeType(PluginManager.Instance.MemberId, this.CurrentUser.MemberId));
                        Messenger.Default.Send(new LoginMessage());
                    }
                    else
                    {
                        message = accessCodeResponse.message;
                        MessageBox.Show(message,
                            "Access Code Mismatch",
                            MessageBoxButton.OK,
                            MessageBoxImage.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Info("Exception in CampaignAccessViewModel Calss ExecuteProceed method : \r\n" + ex.ToString());
            }
        }

        public void OnUserReceived(User usr)
        {
            try
            {
                this.CurrentUser = usr;
                // CampaignId is replaced only when CampUID is non-empty; otherwise the value set
                // in the constructor stays.
                if (!string.IsNullOrEmpty(PluginManager.Instance.CampUID))
                {
                    this.CampaignId = PluginManager.Instance.CampUID;
                }
            }
            catch (Exception ex)
            {
                logger.Info("Exception in CampaignAccessViewModel Calss OnUserReceived method : \r\n" + ex.ToString());
            }
        }
    }
}
