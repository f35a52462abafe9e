using System;
using System.Configuration;
using Evvavex.Core.BusinessLogic;
using Evvavex.Core.Helpers.Utility;
using Evvavex.Core.Model;
using Evvavex.Core.Services;
using EvvavexApi;
using ObriTor.BusinessLogic;
using ObriTor.ViewModel;
using Xunit;

namespace ObriTor.Tests
{
    /// <summary>
    /// The program as ThisAddIn joins it, less the views: one ViewModelLocator, sync requests run
    /// through UpdateAndSyncManager, and the server replacement at ApiBaseUrl.
    /// </summary>
    public class ProgramFixture : IDisposable
    {
        public ProgramFixture()
        {
            StartServer();
            Locator = new ViewModelLocator();
            PluginManager.Instance.SyncRequested += (s, args) => new UpdateAndSyncManager().SyncCampaigns();
        }

        public ViewModelLocator Locator { get; private set; }

        public ApiServer Server { get; private set; }

        public void StartServer()
        {
            Server = new ApiServer(ConfigurationManager.AppSettings["ApiBaseUrl"]);
            Server.Start();
        }

        /// <summary>
        /// Signs in the member that may use the plugin and opens campaignUid, as the two sign-in
        /// steps leave it.
        /// </summary>
        public User SignIn(string campaignUid)
        {
            User user = new UserService().Login("sample.user@mail.example", "campaign-pass", 0);
            UserInfo.Token = user.Token;
            UserInfo.MemberId = user.MemberId;
            PluginManager.Instance.CampUID = campaignUid;
            PluginManager.Instance.UpdateUserToken(user.Token);
            return user;
        }

        public void Dispose()
        {
            Server.Stop();
        }
    }

    /// <summary>
    /// The locator, Messenger and PluginManager are process-wide, so every test runs in this one
    /// collection, one at a time.
    /// </summary>
    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture>
    {
    }
}
