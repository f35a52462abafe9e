/*
 * Runs the add-in's setup only after the host raises Startup. It publishes itself through Globals,
 * keeps the host application and the UI thread's Dispatcher for later callers, and hosts the WPF
 * MainView inside a WinForms task pane.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Threading;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Outlook;
using Evvavex.Core.BusinessLogic;
using ObriTor.BusinessLogic;
using ObriTor.Views;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace ObriTor
{
    /// <summary>
    /// The class Outlook loads. On startup it keeps the UI thread's Dispatcher, runs every sync
    /// request of PluginManager through UpdateAndSyncManager and shows MainView in a task pane.
    /// </summary>
    public class ThisAddIn : OutlookAddInBase
    {
        /// <summary>
        /// The logger is named after this class through reflection.
        /// </summary>
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public Outlook.Application Application { get; private set; }

        public Dispatcher Dispatcher { get; private set; }

        protected override void InternalStartup()
        {
            // Setup waits for the host's Startup event rather than running here.
            this.Startup += new EventHandler(ThisAddIn_Startup);
        }

        private void ThisAddIn_Startup(object sender, EventArgs e)
        {
            try
            {
                Globals.ThisAddIn = this;
                Application = (Outlook.Application)HostApplication;
                // Startup runs on Outlook's UI thread, so CurrentDispatcher here is that thread's
                // Dispatcher. Read from another thread, it would give a different one.
                Dispatcher = Dispatcher.CurrentDispatcher;
                // Each request builds a new manager, so no sync state carries over between
                // requests. This handler is never removed.
                PluginManager.Instance.SyncRequested += (s, args) => new UpdateAndSyncManager().SyncCampaigns();
                // CustomTaskPanes.Add takes a WinForms UserControl, so the WPF view is wrapped in
                // an ElementHost that fills it.
                UserControl paneControl = new UserControl();
                paneControl.Controls.Add(new ElementHost { Dock = DockStyle.Fill, Child = new MainView() });
                CustomTaskPane taskPane = CustomTaskPanes.Add(paneControl, "ObriTor");
                taskPane.Visible = true;
            }
            catch (Exception ex)
            {
                // Any failure in setup is logged at Info level and swallowed, so Outlook keeps
                // running, possibly without the pane.
                logger.Info("Exception in ThisAddIn Calss ThisAddIn_Startup method : \r\n" + ex);
            }
        }
    }
}
