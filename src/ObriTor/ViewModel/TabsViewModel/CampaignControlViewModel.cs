/*
 * Holds the campaign list with the current campaign on top. Each Model.Campaign message sent on
 * the "CampaignViewModel" token triggers a reload of all stored campaigns through
 * ICampaignManager. The stored copy with the same campaign_uid is swapped for the received object,
 * and the result is published as a new Campaigns collection.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using Evvavex.Core.DAL.Interfaces.Managers;
using Evvavex.Core.Domain;
using ObriTor.Extensions;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms.Integration;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace ObriTor.ViewModel.TabsViewModel
{
    public class CampaignControlViewModel : ViewModelBase
    {
        #region Fields
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private ObservableCollection<ObriTor.Model.Campaign> _campaigns;
        private ICampaignManager _campaignManager;
        #endregion

        #region Peroperties

        /// <summary>
        /// The setter raises a change notification, so replacing the whole collection is how the
        /// view learns of a new list.
        /// </summary>
        public ObservableCollection<ObriTor.Model.Campaign> Campaigns
        {
            get
            {
                return _campaigns;
            }

            set
            {
                _campaigns = value;
                RaisePropertyChanged(() => Campaigns);
            }
        }

        #endregion
        #region Constructor

        /// <summary>
        /// SimpleIoc supplies the manager; the locator creates this instance eagerly, so the
        /// registration below exists before HomeControlViewModel sends anything.
        /// </summary>
        public CampaignControlViewModel(ICampaignManager campaignManager)
        {
            try
            {
                _campaignManager = campaignManager;
                Messenger.Default.Register<ObriTor.Model.Campaign>(this, "CampaignViewModel", OnCurrentCampaignReceived);
            }
            catch (Exception ex)
            {
                logger.Info("Exception in CampaignControlViewModel Calss CampaignControlViewModel method : \r\n" + ex);
            }
        }
        #endregion
        #region Methods
        public void OnCurrentCampaignReceived(ObriTor.Model.Campaign currCamp)
        {
            try
            {
                var campaignTmp = _campaignManager.GetAll().ToCampaigns();
                // Example: stored A, B, C with B received gives B (the received object), A, C. If
                // no uid matches, the received campaign is simply put in front and the list grows
                // by one.
                Model.Campaign curr = campaignTmp.Where(t => t.campaign_uid == currCamp.campaign_uid).FirstOrDefault();
                if (curr != null)
                {
                    campaignTmp.Remove(curr);
                }
                campaignTmp.Insert(0, currCamp);
                Campaigns = new ObservableCollection<ObriTor.Model.Campaign>(campaignTmp);
            }
            catch (Exception ex)
            {
                logger.Info("Exception in CampaignControlViewModel Calss OnCurrentCampaignReceived method : \r\n" + ex);
            }

        }
        #endregion

    }
}
