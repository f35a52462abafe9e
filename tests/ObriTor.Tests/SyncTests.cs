/*
 * Runs the campaign sync against the test server and checks the store, the last sync time and the
 * UpdateUIMessage count, for both an accepted token and a refused one. It then checks what
 * surrounds the sync. The Home tab's command raises SyncRequested and clears MainViewModel's busy
 * flag, the campaign list puts the current campaign first, and the activity list is built from a
 * lead summary. Each test first signs in through the fixture with the campaign it treats as
 * current.
 */
using System;
using System.Linq;
using System.Threading;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using Evvavex.Core.BusinessLogic;
using Evvavex.Core.DAL.Interfaces.Managers;
using Evvavex.Core.Domain;
using ObriTor.BusinessLogic;
using ObriTor.Model;
using ObriTor.UIMessages;
using ObriTor.ViewModel.TabsViewModel;
using Xunit;

namespace ObriTor.Tests
{
    /// <summary>
    /// The sync and the two tabs it feeds. HomeControlViewModel.Update needs WPF's Dispatcher, so
    /// the campaign it forwards is sent here as it sends it.
    /// </summary>
    [Collection("Program")]
    public class SyncTests
    {
        private readonly ProgramFixture _program;

        public SyncTests(ProgramFixture program)
        {
            _program = program;
        }

        [Fact]
        public void Sync_stores_the_members_campaigns_and_updates_the_ui()
        {
            _program.SignIn("CAMP228");
            int updates = 0;
            // This test is the recipient, so the finally block removes only this handler and later
            // tests do not count into it.
            Messenger.Default.Register<UpdateUIMessage>(this, m => updates++);
            try
            {
                // SyncCampaigns is called directly on the test thread, and the asserts after it
                // rely on its work being done when it returns.
                new UpdateAndSyncManager().SyncCampaigns();
                DateTime? synced = PluginManager.Instance.LastSyncDateTime;

                ICampaignManager store = SimpleIoc.Default.GetInstance<ICampaignManager>();
                // Only campaigns listing the signed-in member come back, kept in the order the
                // server returns them.
                Assert.Equal(new[] { "CAMP228", "CAMP305" }, store.GetAll().Select(c => c.campaign_uid));
                Assert.Equal("Head of Radiology", store.GetByCampaignId("CAMP228").lqps.First().lqp_titles);
                // One successful sync sends exactly one UpdateUIMessage.
                Assert.Equal(1, updates);

                // A refused token is logged and leaves the store and the sync time as they were.
                PluginManager.Instance.UpdateUserToken("unknown");
                new UpdateAndSyncManager().SyncCampaigns();
                // The failed sync neither cleared the store nor added to it.
                Assert.Equal(2, store.GetAll().Count());
                Assert.Equal(synced, PluginManager.Instance.LastSyncDateTime);
                // The count is still 1, so a failed sync sends no UpdateUIMessage.
                Assert.Equal(1, updates);
            }
            finally
            {
                Messenger.Default.Unregister<UpdateUIMessage>(this);
            }
        }

        [Fact]
        public void Sync_button_requests_a_sync_and_clears_the_busy_flag()
        {
            _program.SignIn("CAMP228");
            // The request may arrive after Execute returns, so the handler sets an event that the
            // test waits on for up to ten seconds.
            ManualResetEventSlim requested = new ManualResetEventSlim();
            EventHandler onRequest = (s, e) => requested.Set();
            // Added next to any handlers already subscribed, and removed in finally so later tests
            // never trigger it.
            PluginManager.Instance.SyncRequested += onRequest;
            try
            {
                _program.Locator.HomeView.SyncCommand.Execute(null);

                Assert.True(requested.Wait(TimeSpan.FromSeconds(10)));
                // The flag may also clear later. SpinUntil polls for up to ten seconds, and the
                // assert after it catches a timeout.
                SpinWait.SpinUntil(() => !_program.Locator.MainView.IsActive, TimeSpan.FromSeconds(10));
                Assert.False(_program.Locator.MainView.IsActive);
            }
            finally
            {
                PluginManager.Instance.SyncRequested -= onRequest;
            }
        }

        [Fact]
        public void Campaign_list_puts_the_current_campaign_first_once()
        {
            _program.SignIn("CAMP305");
            // The sync fills the store that the campaign list reads.
            new UpdateAndSyncManager().SyncCampaigns();
            Campaign current = new Campaign { campaign_uid = "CAMP305", IsCurrent = true };

            // With the "CampaignViewModel" token the list puts this very object first and leaves
            // out the stored campaign with the same uid, so CAMP305 appears once.
            Messenger.Default.Send(current, "CampaignViewModel");

            var campaigns = _program.Locator.CampaignView.Campaigns;
            Assert.Same(current, campaigns[0]);
            Assert.Equal(new[] { "CAMP305", "CAMP228" }, campaigns.Select(c => c.campaign_uid));
        }

        [Fact]
        public void Activity_lists_the_campaigns_leads_from_the_lead_summary()
        {
            _program.SignIn("CAMP305");
            ActivityControlViewModel activity = _program.Locator.ActivityControlView;

            // Sent twice because the list is rebuilt, not appended to: the four leads must still
            // appear once each.
            Messenger.Default.Send(new campaign { campaign_uid = "CAMP305" }, "ActivityControlViewModel");
            Messenger.Default.Send(new campaign { campaign_uid = "CAMP305" }, "ActivityControlViewModel");

            // CC0054's status has no folder: it is listed with no status and the rest still follow.
            Assert.Equal(new[] { "COLD", null, "ACCEPTED", "BOUNCED" }, activity.Leads.Select(l => l.LeadStatusString));
            // The lead with no status gets the same grey as COLD.
            Assert.Equal(new[] { "#888888", "#888888", "#FF0000", "#CC0000" }, activity.Leads.Select(l => l.StatusColor));
            Lead first = activity.Leads[0];
            Assert.Equal("jonas.weber@fund.example", first.Email);
            // The date is formatted as day, short month name, a comma, then the four-digit year.
            Assert.Equal("20 Nov, 2026", first.LeadGeneratedOn);
            // Both links carry the contact id and the member id in the same query.
            Assert.EndsWith("?campaign_contact_id=51&member_id=101", first.LeadGenLink);
            Assert.EndsWith("?campaign_contact_id=51&member_id=101", first.ResheduleLink);
        }
    }
}
