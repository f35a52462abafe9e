/*
 * Switches the main window between the login control and the tab panel, and exposes a busy flag,
 * all driven by messenger traffic. A LoginMessage, sent by CampaignAccessViewModel after a valid
 * access code, hides the login control and shows the tabs; a LogoutMessage does the reverse. An
 * ActivityMessage copies its value into IsActive, which the login and access-code commands set
 * true before their worker thread and false after it.
 */
using System;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using log4net;
using Evvavex.Core.Model;
using ObriTor.UIMessages;

namespace ObriTor.ViewModel
{
    public class MainViewModel : ViewModelBase
    {
        private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region Public Fields

        private bool _mainLoginControlVisiblity;

        public bool MainLoginControlVisiblity
        {
            get { return _mainLoginControlVisiblity; }
            set
            {
                _mainLoginControlVisiblity = value;
                this.RaisePropertyChanged(() => this.MainLoginControlVisiblity);
            }
        }

        private bool _tabPanelVisiblity;

        public bool TabPanelVisiblity
        {
            get { return _tabPanelVisiblity; }
            set
            {
                _tabPanelVisiblity = value;
                this.RaisePropertyChanged(() => this.TabPanelVisiblity);
            }
        }

        private bool _isActive;

        public bool IsActive
        {
            get { return _isActive; }
            set
            {
                _isActive = value;
                this.RaisePropertyChanged(() => this.IsActive);
            }
        }
        #endregion


        #region Constructor

        public MainViewModel()
        {
            try
            {
                // Starts on the login screen. The three registrations use no token, so messages of
                // these types sent without a token reach this instance.
                this.MainLoginControlVisiblity = true;
                this.TabPanelVisiblity = false;
                Messenger.Default.Register<LogoutMessage>(this, OnLogoutMessageReceived);
                Messenger.Default.Register<LoginMessage>(this, OnLoginMessageReceived);
                Messenger.Default.Register<ActivityMessage>(this, OnActivityMessageReceived);
            }
            catch (Exception ex)
            {
                logger.Info("Exception in MainViewModel Calss MainViewModel method : \r\n" + ex.ToString());
            }
        }

        #endregion


        #region Public Methods

        private void OnActivityMessageReceived(ActivityMessage obj)
        {
            try
            {
                // A null message leaves IsActive unchanged.
                if (obj != null)
                {
                    // The closing false value is sent from the worker thread those commands start,
                    // so this setter can run off the UI thread.
                    this.IsActive = obj.IsActive;
                }
            }
            catch (Exception ex)
            {
                logger.Info("Exception in MainViewModel Calss OnActivityMessageReceived method : \r\n" + ex.ToString());
            }
        }
        private void OnLoginMessageReceived(LoginMessage obj)
        {
            try
            {
                if (obj != null)
                {
                    // The two visibility flags are kept opposite: after login, the login control
                    // flag is false and the tab panel flag is true.
                    this.MainLoginControlVisiblity = false;
                    this.TabPanelVisiblity = true;
                }
            }
            catch (Exception ex)
            {
                logger.Info("Exception in MainViewModel Calss OnLoginMessageReceived method : \r\n" + ex.ToString());
            }
        }

        private void OnLogoutMessageReceived(LogoutMessage obj)
        {
            try
            {
                if (obj != null)
                {
                    this.MainLoginControlVisiblity = true;
                    this.TabPanelVisiblity = false;
                }
            }
            catch (Exception ex)
            {
                logger.Info("Exception in MainViewModel Calss OnLogoutMessageReceived method : \r\n" + ex.ToString());
            }
        }

        #endregion


    }

}
