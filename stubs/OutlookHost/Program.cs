// Example host that plays Outlook's part and no more: it starts ThisAddIn with the Outlook
// stand-in and shows the task pane the add-in adds in a window. It runs on Windows, where WPF
// runs. The first argument is the mailbox address (sample.user@mail.example by default).
using System;
using System.Windows.Forms;
using Microsoft.Office.Tools;
using ObriTor;

namespace OutlookHost
{
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            ThisAddIn addIn = new ThisAddIn();
            addIn.Start(new OutlookStandIn(args.Length > 0 ? args[0] : "sample.user@mail.example"));
            Form window = new Form { Text = "Outlook", Width = 420, Height = 720 };
            foreach (CustomTaskPane pane in addIn.CustomTaskPanes)
            {
                if (pane.Visible)
                {
                    pane.Control.Dock = DockStyle.Fill;
                    window.Controls.Add(pane.Control);
                }
            }
            Application.Run(window);
        }
    }
}
