/*
 * Tracks whether the login area shows the signed-in or signed-out state and passes a successful
 * login onward. A User received under the "MainViewModel" token sets IsLogIn, clears IsLogOut, and
 * is then resent under the "CampaignAccessViewModel" token. A LogoutMessage reverses the two
 * flags. Every method here sets the two flags together as opposites.
 */
using System;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using log4net;
using Evvavex.Core.Model;
using ObriTor.UIMessages;

namespace ObriTor.ViewModel
{
    public class MainLoginViewModel : ViewModelBase
    {
        private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region Public Fileds

        private bool _isLogIn;

        public bool IsLogIn
        {
            get { return _isLogIn; }
            set
            {
                _isLogIn = value;
                this.RaisePropertyChanged(() => this.IsLogIn);
            }
        }

        private bool _isLogOut;

        public bool IsLogOut
        {
            get { return _isLogOut; }
            set
            {
                _isLogOut = value;
                this.RaisePropertyChanged(() => this.IsLogOut);
            }
        }

        #endregion


        #region Constractors

        public MainLoginViewModel()
        {
            try
            {
                // Starts signed out. This instance must be built before LoginViewModel sends its
                // User, since the messenger delivers only to registered recipients.
                this.IsLogIn = false;
                this.IsLogOut = true;
                Messenger.Default.Register<User>(this, "MainViewModel",
                                 OnLoginSucceed);
                Messenger.Default.Register<LogoutMessage>(this, OnLogoutMessageReceived);
            }
            catch (Exception ex)
            {
                logger.Info("Exception in MainLoginViewModel Calss MainLoginViewModel method : \r\n" + ex.ToString());
            }
        }

        #endregion


        #region Public Methods

        private void OnLogoutMessageReceived(LogoutMessage obj)
        {
            try
            {
                // A null message leaves both flags as they are.
                if (obj != null)
                {
                    this.IsLogIn = false;
                    this.IsLogOut = true;
                }
            }
            catch (Exception ex)
            {

                logger.Info("Exception in MainLoginViewModel Calss OnLogoutMessageReceived method : \r\n" + ex.ToString());
            }
        }

        public void OnLoginSucceed(User usr)
        {
            try
            {
                this.IsLogIn = true;
                this.IsLogOut = false;

                // The user is forwarded after the flags change, and it reaches
                // CampaignAccessViewModel only if that view model has already registered for this
                // token.
                Messenger.Default.Send(usr, "CampaignAccessViewModel");
            }
            catch (Exception ex)
            {
                logger.Info("Exception in MainLoginViewModel Calss OnLoginSucceed method : \r\n" + ex.ToString());
            }

        }

        #endregion
    }
}
