using System;
using Evvavex.Core.Domain;
using Evvavex.Core.Helpers.Utility;

namespace Evvavex.Core.BusinessLogic
{
    /// <summary>
    /// The plugin's state for the current campaign. The add-in handles SyncRequested; every sync
    /// request, including the one after a login, runs through it.
    /// </summary>
    public class PluginManager
    {
        private static readonly PluginManager _instance = new PluginManager();
        private string _pseudoUser;
        private bool _isValidEmployee;

        public static PluginManager Instance
        {
            get { return _instance; }
        }

        public event EventHandler SyncRequested;

        public string CampUID { get; set; }

        /// <summary>
        /// The token the plugin's server calls use.
        /// </summary>
        public string UserToken { get; private set; }

        public int MemberId
        {
            get { return UserInfo.MemberId; }
        }

        public DateTime? LastSyncDateTime { get; set; }

        public draft CurrentCampDraft { get; set; }

        public void UpdateUserToken(string token)
        {
            UserToken = token;
        }

        /// <summary>
        /// Keeps the Outlook mailbox the plugin works for.
        /// </summary>
        public void UpdatePseudouser(string email)
        {
            _pseudoUser = email;
        }

        /// <summary>
        /// Keeps whether the member's employee type may use the plugin, then syncs, so the
        /// campaign is stored before the tab panel opens.
        /// </summary>
        public void NotifyLogin(bool isValidEmployee)
        {
            _isValidEmployee = isValidEmployee;
            NotifySyncRequest();
        }

        public void NotifySyncRequest()
        {
            EventHandler handler = SyncRequested;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
