// Stand-in for the VSTO runtime, which cannot be had here: the add-in base class and the custom
// task panes, with only what ThisAddIn uses. The host (Outlook, or stubs/OutlookHost) creates the
// add-in and calls Start with its Outlook Application; it shows the panes the add-in adds.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.Office.Tools
{
    public class CustomTaskPane
    {
        public CustomTaskPane(UserControl control, string title)
        {
            Control = control;
            Title = title;
        }

        public UserControl Control { get; private set; }
        public string Title { get; private set; }
        public bool Visible { get; set; }
    }

    public class CustomTaskPaneCollection : List<CustomTaskPane>
    {
        public CustomTaskPane Add(UserControl control, string title)
        {
            CustomTaskPane pane = new CustomTaskPane(control, title);
            Add(pane);
            return pane;
        }
    }
}

namespace Microsoft.Office.Tools.Outlook
{
    public abstract class OutlookAddInBase
    {
        private readonly CustomTaskPaneCollection _customTaskPanes = new CustomTaskPaneCollection();

        public event EventHandler Startup;

        public CustomTaskPaneCollection CustomTaskPanes
        {
            get { return _customTaskPanes; }
        }

        /// <summary>
        /// The host's Outlook Application, handed in by Start.
        /// </summary>
        protected object HostApplication { get; private set; }

        /// <summary>
        /// Here the add-in joins its handlers, before Startup is raised.
        /// </summary>
        protected abstract void InternalStartup();

        public void Start(object application)
        {
            HostApplication = application;
            InternalStartup();
            if (Startup != null)
            {
                Startup(this, EventArgs.Empty);
            }
        }
    }
}
