/*
 * Keeps a Leads list for the activity tab. HomeControlViewModel sends a campaign on the
 * "ActivityControlViewModel" token through the add-in dispatcher. The handler registered here then
 * clears Leads and refills it with one Lead per row from UpdateAndSyncManager. Each row's summary
 * and reschedule links are built from app settings, the trimmed row id and UserInfo.MemberId.
 * Leads is refilled in place, so bound views follow it through the collection's own notifications.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using Evvavex.Core.Domain;
using ObriTor.BusinessLogic;
using ObriTor.Model;
using ObriTor.Helpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Linq;
using ObriTor.Extensions;
using Evvavex.Core.Helpers.Utility;
using Outlook = Microsoft.Office.Interop.Outlook;
using System.Data.Entity.Core;
using System.Data.Entity;
using System.Windows;
using ObriTor;
using System.Diagnostics.CodeAnalysis;

namespace ObriTor.ViewModel.TabsViewModel
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class ActivityControlViewModel : ViewModelBase
    {
        #region Fields
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private ObservableCollection<Lead> leads;
        private string _lqpLink;
        private string _resheduleLink;
        #endregion
        #region Peroperties

        /// <summary>
        /// The setter raises no change notification, so bindings only follow the instance created
        /// in the constructor; assigning a new collection would leave views showing the old one.
        /// </summary>
        public ObservableCollection<Lead> Leads
        {
            get { return leads; }
            set { leads = value; }
        }
        #endregion
        #region Constructor
        public ActivityControlViewModel()
        {
            try
            {
                // The token must match the one HomeControlViewModel sends with; campaign messages
                // sent under any other token are not delivered here.
                Messenger.Default.Register<campaign>(this, "ActivityControlViewModel", OnCurrentCampaignReceived);
                Leads = new ObservableCollection<Lead>();
            }
            catch (Exception ex)
            {
                logger.Info("Exception in ActivityControlViewModel Calss ActivityControlViewModel method : \r\n" + ex);
            }
        }
        #endregion
        public string LqpLink
        {
            get { return _lqpLink; }
            set
            {
                _lqpLink = value;
                RaisePropertyChanged(() => LqpLink);
            }
        }
        public string ResheduleLink
        {
            get { return _resheduleLink; }
            set
            {
                _resheduleLink = value;
                RaisePropertyChanged(() => ResheduleLink);
            }
        }
        #region Methods
        /// <summary>
        /// Rebuilds Leads from the rows returned by UpdateAndSyncManager.GetLeadSummaryResponse. It
        /// does not use the received campaign's contacts.
        /// </summary>
        private void OnCurrentCampaignReceived(Evvavex.Core.Domain.campaign campaign)
        {
            try
            {
                string leadSummaryLink = System.Configuration.ConfigurationManager.AppSettings["LeadSummaryLink"];
                // Cleared before the query runs, so if the query or any row throws, the catch
                // leaves Leads empty or holding only the rows added before the failure.
                Leads.Clear();
                UpdateAndSyncManager updateManager = new UpdateAndSyncManager();
                IQueryable<campaign_contact> campaign_contacts = updateManager.GetLeadSummaryResponse();

                string resheduleLink = System.Configuration.ConfigurationManager.AppSettings["ResheduleLink"];
                foreach (var lead in campaign_contacts)
                {
                    var email = lead.email;
                    var leadStatus = lead.lead_status_value;
                    // Drops the first four characters of the uid: "ABCD5678" gives "5678". A uid
                    // shorter than four characters throws, which ends the loop through the catch
                    // below.
                    var campaignContactId = lead.campaign_contact_uid.Substring(4);
                    var assignedTo = lead.assigned_to;
                    // The setting is used as a bare prefix with the parameters appended straight
                    // after it, so it has to end where a query string may start.
                    var leadGenLink = leadSummaryLink + "campaign_contact_id=" + campaignContactId + "&member_id=" + UserInfo.MemberId;
                    string statusColor = lead.color_code;
                    // Only the part before the first '|' is kept: "#00AA00|#FFFFFF" gives
                    // "#00AA00". A null or empty code falls back to "#FF0000".
                    if (statusColor != null && statusColor != "")
                    {
                        var colorCode = statusColor.Split('|');
                        statusColor = colorCode[0];
                    }
                    else
                        statusColor = "#FF0000";
                    // Writes the view model's own ResheduleLink on every row, so after the loop it
                    // holds the last row's link; each Lead copies the value current at its own
                    // iteration.
                    ResheduleLink = resheduleLink + "campaign_contact_id=" + campaignContactId + "&member_id=" + UserInfo.MemberId;
                    Dictionary<string, string> dict = Utilities.evvavexFoldersLeadsStatusDict();
                    // Looks up the status by value. With no match the pair is default, so Key is
                    // null and the lead is listed with no status.
                    var folderEntry = dict.Where(p => p.Value == leadStatus).FirstOrDefault();
                    string folder = folderEntry.Key;

                    // Stays null when the row has no generation time; otherwise it holds the day,
                    // short month name and four-digit year in the current culture.
                    string leadGenDate = null;
                    if (lead.lead_generated_at.HasValue)
                    {
                        leadGenDate = lead.lead_generated_at.Value.ToString("d MMM, yyyy");
                    }

                    Leads.Add(new Lead
                    {
                        Email = email,
                        LeadStatusString = folder?.ToUpper(),
                        AssignTo = assignedTo,
                        LeadGenLink = leadGenLink,
                        LeadGeneratedOn = leadGenDate,
                        StatusColor = statusColor,
                        ResheduleLink = ResheduleLink
                    });
                }


            }
            catch (Exception ex)
            {
                logger.Info("Exception in ActivityControlViewModel Calss OnCurrentCampaignReceived method : \r\n" + ex);
            }
        }
        #endregion
    }
}
