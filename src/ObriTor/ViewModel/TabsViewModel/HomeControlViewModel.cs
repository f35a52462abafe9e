/*
 * Drives the home tab. A login or update-UI message makes it reload the current campaign and
 * publish its profile, targets, week range and last sync time as bindable properties. The campaign
 * is looked up by PluginManager.Instance.CampUID and its first draft is stored back on
 * PluginManager. A Model.Campaign copy then goes to CampaignControlViewModel on the
 * "CampaignViewModel" token, and the entity itself goes to ActivityControlViewModel on the add-in
 * dispatcher. The sync command runs the plugin's sync on a separate thread, bracketed by
 * ActivityMessage flags.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using Evvavex.Core.DAL.Interfaces.Managers;
using Evvavex.Core.Domain;
using Evvavex.Core.Helpers;
using Evvavex.Core.Model;
using Evvavex.Core.Services.Interfaces;
using ObriTor.BusinessLogic;
using ObriTor.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Linq;
using System.Threading;
using System.Windows;
using Outlook = Microsoft.Office.Interop.Outlook;
using Evvavex.Core.BusinessLogic;
using ObriTor.UIMessages;
using ObriTor.Helpers;
using Evvavex.Core;

namespace ObriTor.ViewModel.TabsViewModel
{
    public class HomeControlViewModel : ViewModelBase
    {
        #region Fields
        public string manual_sync = System.Configuration.ConfigurationManager.AppSettings["ManualSync"];
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private ObservableCollection<Evvavex.Core.Model.User> _users;
        private campaign _currentCampaign;
        private readonly ICampaignManager _campaignManager;
        private readonly ICampaignService _campaignService;
        private long _contactsCreated;
        private long _todayTarget;
        private DateTime _nextWeekDate;
        private DateTime _startWeekDate;
        private List<string> _lqps;

        private string _last_synch_time;
        private int _contacted;
        private int _toBeContacted;
        private long _weeklyTarget;
        #region campaign properties
        public string _lqp_titles;
        public string _region;
        public double _revenueMin;
        public string _revenueMinString;
        public double _revenueMax;
        public string _revenueMaxString;
        public string _solutionMarket;
        public string _targetIndustries;
        public string _targetList;
        public string _job_role;
        public string _domains;
        public string _bed_count;
        public string _team_size;
        public string _aum;
        public string _department;
        public string _sub_domain;
        public string _country;
        public string _state;
        private string _versionNumber;
        #endregion
        #endregion
        #region Properties

        /// <summary>
        /// Mails sent today minus the campaigner target, so the value is negative while under
        /// target; see Update.
        /// </summary>
        public long TodayTarget
        {
            get { return _todayTarget; }
            set
            {
                _todayTarget = value;
                RaisePropertyChanged(() => TodayTarget);
            }
        }
        /// <summary>
        /// The coming Sunday at midnight, or the current date when it is already Sunday, as
        /// computed in Update.
        /// </summary>
        public DateTime NextWeekDate
        {
            get { return _nextWeekDate; }
            set
            {
                _nextWeekDate = value;
                RaisePropertyChanged(() => NextWeekDate);
            }
        }
        /// <summary>
        /// Monday of the current week at midnight, computed from the UTC date in Update.
        /// </summary>
        public DateTime StartWeekDate
        {
            get { return _startWeekDate; }
            set
            {
                _startWeekDate = value;
                RaisePropertyChanged(() => StartWeekDate);
            }
        }
        public long ContactsCreated
        {
            get { return _contactsCreated; }
            set
            {
                _contactsCreated = value;
                RaisePropertyChanged(() => ContactsCreated);
            }
        }
        public ObservableCollection<User> Users
        {
            get { return _users; }
            set
            {
                _users = value;
                RaisePropertyChanged(() => Users);
            }
        }

        /// <summary>
        /// Set by Update on every reload; it becomes null whenever the lookup finds no campaign.
        /// </summary>
        public campaign CurrentCampaign
        {
            get { return _currentCampaign; }
            set
            {
                _currentCampaign = value;
                RaisePropertyChanged(() => CurrentCampaign);
            }
        }

        public List<string> Lqps
        {
            get { return _lqps; }
            set { _lqps = value; RaisePropertyChanged(() => Lqps); }
        }

        /// <summary>
        /// Short time text such as "3:05 PM", shown in local time.
        /// </summary>
        public string LastSynchTime
        {
            get { return _last_synch_time; }
            set
            {
                _last_synch_time = value;
                RaisePropertyChanged(() => LastSynchTime);
            }
        }
        public int Contacted
        {
            get { return _contacted; }
            set
            {
                _contacted = value;
                RaisePropertyChanged(() => Contacted);
            }
        }
        public int ToBeContacted
        {
            get { return _toBeContacted; }
            set
            {
                _toBeContacted = value;
                RaisePropertyChanged(() => ToBeContacted);
            }
        }
        /// <summary>
        /// Weekly mails sent minus the weekly campaigner target, negative while under target.
        /// </summary>
        public long WeeklyTarget
        {
            get { return _weeklyTarget; }
            set
            {
                _weeklyTarget = value;
                RaisePropertyChanged(() => WeeklyTarget);
            }
        }

        public string VersionNumber
        {
            get { return _versionNumber; }
            set
            {
                _versionNumber = value;
                RaisePropertyChanged(() => VersionNumber);
            }
        }
        #region camapign property methods
        /// <summary>
        /// This and the following profile properties are copied one-for-one from the campaign's
        /// first lqp in Update.
        /// </summary>
        public string LQPTitles
        {
            get { return _lqp_titles; }
            set
            {
                _lqp_titles = value;
                RaisePropertyChanged(() => LQPTitles);
            }
        }
        public string Region
        {
            get { return _region; }
            set
            {
                _region = value;
                RaisePropertyChanged(() => Region);
            }
        }
        /// <summary>
        /// Set before RevenueMinString in Update, which formats this value.
        /// </summary>
        public double RevenueMin
        {
            get { return _revenueMin; }
            set
            {
                _revenueMin = value;
                RaisePropertyChanged(() => RevenueMin);
            }
        }
        /// <summary>
        /// Display form of RevenueMin, built in Update with a dollar sign and an MN suffix.
        /// </summary>
        public string RevenueMinString
        {
            get { return _revenueMinString; }
            set
            {
                _revenueMinString = value;
                RaisePropertyChanged(() => RevenueMinString);
            }
        }
        public double RevenueMax
        {
            get { return _revenueMax; }
            set
            {
                _revenueMax = value;
                RaisePropertyChanged(() => RevenueMax);
            }
        }
        public string RevenueMaxString
        {
            get { return _revenueMaxString; }
            set
            {
                _revenueMaxString = value;
                RaisePropertyChanged(() => RevenueMaxString);
            }
        }
        public string SolutionMarket
        {
            get { return _solutionMarket; }
            set
            {
                _solutionMarket = value;
                RaisePropertyChanged(() => SolutionMarket);
            }
        }
        public string TargetIndustries
        {
            get { return _targetIndustries; }
            set
            {
                _targetIndustries = value;
                RaisePropertyChanged(() => TargetIndustries);
            }
        }
        public string TargetList
        {
            get { return _targetList; }
            set
            {
                _targetList = value;
                RaisePropertyChanged(() => TargetList);
            }
        }
        public string JobRole
        {
            get { return _job_role; }
            set
            {
                _job_role = value;
                RaisePropertyChanged(() => JobRole);
            }
        }
        public string Domains
        {
            get { return _domains; }
            set
            {
                _domains = value;
                RaisePropertyChanged(() => Domains);
            }
        }
        public string BedCount
        {
            get { return _bed_count; }
            set
            {
                _bed_count = value;
                RaisePropertyChanged(() => BedCount);
            }
        }
        public string TeamSize
        {
            get { return _team_size; }
            set
            {
                _team_size = value;
                RaisePropertyChanged(() => TeamSize);
            }
        }
        public string Aum
        {
            get { return _aum; }
            set
            {
                _aum = value;
                RaisePropertyChanged(() => Aum);
            }
        }
        public string Department
        {
            get { return _department; }
            set
            {
                _department = value;
                RaisePropertyChanged(() => Department);
            }
        }
        public string SubDomain
        {
            get { return _sub_domain; }
            set
            {
                _sub_domain = value;
                RaisePropertyChanged(() => SubDomain);
            }
        }
        public string Country
        {
            get { return _country; }
            set
            {
                _country = value;
                RaisePropertyChanged(() => Country);
            }
        }
        public string State
        {
            get { return _state; }
            set
            {
                _state = value;
                RaisePropertyChanged(() => State);
            }
        }
        #endregion
        #endregion
        #region Constructor

        /// <summary>
        /// Both message registrations have no token, so every LoginMessage and UpdateUIMessage sent
        /// through the default messenger reaches this instance once it has been created.
        /// </summary>
        public HomeControlViewModel(ICampaignManager campaignManager, ICampaignService campaignService)
        {
            try
            {
                _campaignManager = campaignManager;
                _campaignService = campaignService;
                // Built without a can-execute delegate, so the command stays enabled, including
                // while a sync is already running.
                SyncCommand = new RelayCommand(ExecuteSyncCommand);
                Messenger.Default.Register<LoginMessage>(this, OnLoginMessageReceived);
                Messenger.Default.Register<UpdateUIMessage>(this, OnUpdateUIMessageReceived);
            }
            catch (Exception ex)
            {
                logger.Info("Exception in HomeControlViewModel Calss HomeControlViewModel method : \r\n" + ex);
            }
        }

        #endregion

        #region Commands
        public RelayCommand SyncCommand { get; private set; }

        #endregion

        #region Methods
        /// <summary>
        /// Returns as soon as the worker thread is started; the catch here only covers creating and
        /// starting that thread, not the work done inside it.
        /// </summary>
        public void ExecuteSyncCommand()
        {
            try
            {
                // Sent on the calling thread before the worker starts, so listeners see the
                // activity flag set before the sync begins.
                Messenger.Default.Send(new ActivityMessage { IsActive = true });
                // The sync runs on a new thread so the caller is not held up; the closing IsActive
                // = false message is therefore sent from that worker thread, not the caller's.
                Thread syncThread = new Thread(() =>
                {
                    PluginManager.Instance.NotifySyncRequest();
                    Messenger.Default.Send(new ActivityMessage { IsActive = false });
                });
                syncThread.Start();
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message, ex);
                logger.Info("Exception in HomeControlViewModel Calss ExecuteSyncCommand method : \r\n" + ex);
            }
        }

        /// <summary>
        /// Login and update-UI messages take the same path: each reloads everything through Update.
        /// </summary>
        private void OnLoginMessageReceived(LoginMessage obj)
        {
            try
            {
                // Update UI
                Update();
            }
            catch (Exception ex)
            {
                logger.Info("Exception in HomeControlViewModel Calss OnLoginMessageReceived method : \r\n" + ex);
            }
        }

        /// <summary>
        /// Returns nothing; it only writes bindable properties, sets PluginManager's current draft
        /// and sends two messages. Any exception is logged here, which ends the update part way and
        /// leaves the properties already set changed.
        /// </summary>
        private void Update()
        {
            try
            {
                // CampUID is read from the PluginManager singleton each time, so the campaign
                // shown follows whatever it holds when the message arrives. A null result clears
                // CurrentCampaign, but every other property keeps its earlier value and neither
                // message is sent.
                CurrentCampaign = _campaignManager.GetByCampaignId(PluginManager.Instance.CampUID);
                if (CurrentCampaign != null)
                {
                    // A campaign with no lqps gives an empty profile, so the rest of the update and
                    // both outgoing messages still run.
                    var lqp = CurrentCampaign.lqps.FirstOrDefault() ?? new lqp();
                    LQPTitles = lqp.lqp_titles;
                    Region = lqp.region_name;
                    RevenueMin = lqp.revenue_min;
                    // Uses the current culture's number format: a minimum of 2.5 gives "$2.5 MN",
                    // and a default lqp with 0 gives "$0 MN".
                    RevenueMinString = "$" + RevenueMin.ToString() + " MN";
                    RevenueMax = lqp.revenue_max;
                    RevenueMaxString = "$" + RevenueMax.ToString() + " MN";
                    SolutionMarket = lqp.solution_market;
                    TargetIndustries = lqp.industry_name;
                    TargetList = lqp.target_list;
                    Department = lqp.department_name;
                    Domains = lqp.domain_name;
                    BedCount = lqp.bed_count;
                    TeamSize = lqp.team_size;
                    Aum = lqp.aum;
                    Country = lqp.country_name;
                    State = lqp.state_name;
                    SubDomain = lqp.sub_domain_name;

                    // A difference, not a ratio: 30 mails sent against a target of 50 gives -20,
                    // meeting it exactly gives 0, and 60 gives 10. WeeklyTarget below follows the
                    // same rule with the weekly counts.
                    TodayTarget = CurrentCampaign.today_mail_sent - CurrentCampaign.campaigner_target;
                    WeeklyTarget = CurrentCampaign.weekly_mail_sent - CurrentCampaign.weekly_campaigner_target;
                    // The week range uses the UTC clock and date, so near midnight it can fall on
                    // a different day from the local one.
                    var today = DateTime.UtcNow;
                    // Goes back (dayOfWeek - Monday + 7) % 7 days, whatever the culture's first
                    // day: a Wednesday gives (3 - 1 + 7) % 7 = 2 days back, to Monday. A Sunday
                    // gives 6 days back, to the previous Monday.
                    var startOfWeek = today.AddDays(-(((int)today.DayOfWeek - (int)DayOfWeek.Monday + 7) % 7)).Date;
                    // DayOfWeek counts Sunday as 0, so a Sunday gives 7 and keeps the current
                    // date. Monday gives 6 days ahead and Saturday gives 1, both landing on
                    // Sunday.
                    var daysToSunday = 7 - (int)today.DayOfWeek;
                    var nextweek = today;
                    if (daysToSunday >= 7)
                    {
                        nextweek = today.Date;
                    }
                    else
                    {
                        // Example: on a Thursday (4) this adds 3 days and takes the date, giving
                        // the next Sunday at midnight.
                        nextweek = today.AddDays(daysToSunday).Date;
                    }
                    NextWeekDate = nextweek;
                    StartWeekDate = startOfWeek;

                    // With no recorded sync, the current time is shown instead. ToLocalTime treats
                    // a value of unspecified kind as UTC.
                    DateTime synch_time = PluginManager.Instance.LastSyncDateTime ?? DateTime.UtcNow;
                    synch_time = synch_time.ToLocalTime();
                    LastSynchTime = synch_time.ToString("h:mm tt");

                    // Must be set before the messages go out. A campaign with no drafts leaves it
                    // null.
                    PluginManager.Instance.CurrentCampDraft = CurrentCampaign.drafts.ElementAtOrDefault(0);
                    // Only the listed fields are copied into the plain model. IsCurrent is set to
                    // true here, while CampaignControlViewModel puts the received object first by
                    // position.
                    Model.Campaign myCampaign = new Model.Campaign()
                    {
                        account_name = CurrentCampaign.account_name,
                        campaign_uid = CurrentCampaign.campaign_uid,
                        campaign_name = CurrentCampaign.campaign_name,
                        created_at = CurrentCampaign.created_at,
                        researcher_target = CurrentCampaign.researcher_target,
                        launch_date = CurrentCampaign.launch_date,
                        updated_at = CurrentCampaign.updated_at,
                        weekly_campaigner_target = CurrentCampaign.weekly_campaigner_target,
                        weekly_mail_sent = CurrentCampaign.weekly_mail_sent,
                        campaigner_target = CurrentCampaign.campaigner_target,
                        today_mail_sent = CurrentCampaign.today_mail_sent,
                        bounce_count = CurrentCampaign.bounce_count,
                        cold_count = CurrentCampaign.cold_count,
                        lead_count = CurrentCampaign.lead_count,
                        hot_count = CurrentCampaign.hot_count,
                        accepted_count = CurrentCampaign.accepted_count,
                        negative_count = CurrentCampaign.negative_count,
                        mail_sent = CurrentCampaign.mail_sent,
                        IsCurrent = true
                    };
                    // Delivered synchronously on the current thread to the handler registered with
                    // the same token, which reloads and reorders the campaign list.
                    Messenger.Default.Send<Model.Campaign>(myCampaign, "CampaignViewModel");
                    // Invoke blocks until the add-in's dispatcher has run the send, so
                    // ActivityControlViewModel rebuilds its Leads collection on that dispatcher's
                    // thread before Update returns.
                    Globals.ThisAddIn.Dispatcher.Invoke(new Action(() =>
                    {
                        Messenger.Default.Send<campaign>(CurrentCampaign, "ActivityControlViewModel");
                    }));
                }
            }
            catch (Exception ex)
            {
                logger.Info("Exception in HomeControlViewModel Calss Update method : \r\n" + ex);
            }
        }

        /// <summary>
        /// Reached for every UpdateUIMessage; each one repeats the full reload and both outgoing
        /// sends.
        /// </summary>
        private void OnUpdateUIMessageReceived(UpdateUIMessage obj)
        {
            try
            {
                Update();

            }
            catch (Exception ex)
            {
                logger.Info("Exception in HomeControlViewModel Calss OnUpdateUIMessageReceived method : \r\n" + ex);
            }
        }

        #endregion
    }


}
