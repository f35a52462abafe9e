using System;
using System.Linq;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using Evvavex.Core.BusinessLogic;
using Evvavex.Core.DAL.Interfaces.Managers;
using Evvavex.Core.Domain;
using Evvavex.Core.Services.Interfaces;
using ObriTor.UIMessages;

namespace ObriTor.BusinessLogic
{
    /// <summary>
    /// Talks to the server with the plugin's token. It takes the manager and service registered by
    /// ViewModelLocator, so it stores into the same CampaignManager the view models read.
    /// </summary>
    public class UpdateAndSyncManager
    {
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly ICampaignManager _campaignManager;
        private readonly ICampaignService _campaignService;

        public UpdateAndSyncManager()
        {
            _campaignManager = SimpleIoc.Default.GetInstance<ICampaignManager>();
            _campaignService = SimpleIoc.Default.GetInstance<ICampaignService>();
        }

        /// <summary>
        /// The lead summary of the campaign PluginManager.CampUID.
        /// </summary>
        public IQueryable<campaign_contact> GetLeadSummaryResponse()
        {
            return _campaignService.GetLeadSummary(PluginManager.Instance.CampUID, PluginManager.Instance.UserToken).AsQueryable();
        }

        /// <summary>
        /// Stores the member's campaigns, records the time and sends UpdateUIMessage. A failure is
        /// logged and leaves the stored campaigns and the sync time as they were.
        /// </summary>
        public void SyncCampaigns()
        {
            try
            {
                _campaignManager.SaveAll(_campaignService.GetCampaigns(PluginManager.Instance.UserToken));
                PluginManager.Instance.LastSyncDateTime = DateTime.UtcNow;
                Messenger.Default.Send(new UpdateUIMessage());
            }
            catch (Exception ex)
            {
                logger.Info("Exception in UpdateAndSyncManager Calss SyncCampaigns method : \r\n" + ex);
            }
        }
    }
}
