// Stand-in for Outlook, which cannot be had here: one object that plays the Application, its
// Session, the session's account list and its one account, whose address is given to it.
// Only the members the add-in calls do anything.
using System;
using System.Collections;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookHost
{
    internal class OutlookStandIn : Outlook.Application, Outlook._NameSpace, Outlook.Accounts, Outlook.Account
    {
        private readonly string _smtpAddress;

        public OutlookStandIn(string smtpAddress)
        {
            _smtpAddress = smtpAddress;
        }

        public Outlook._NameSpace Session
        {
            get { return this; }
        }

        public Outlook.Accounts Accounts
        {
            get { return this; }
        }

        public string SmtpAddress
        {
            get { return _smtpAddress; }
        }

        public IEnumerator GetEnumerator()
        {
            yield return this;
        }

        public Outlook.MAPIFolder GetDefaultFolder(Outlook.OlDefaultFolders FolderType)
        {
            throw new NotSupportedException("The Outlook stand-in has no folders.");
        }

        public object GetItemFromID(string EntryIDItem, object EntryIDStore)
        {
            throw new NotSupportedException("The Outlook stand-in has no items.");
        }
    }
}
