using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Text.RegularExpressions;
using ObriTor.Enums;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace ObriTor.Helpers
{
    public static class Utilities
    {
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// One '@' with a name before it and a dotted domain after it, no white space.
        /// </summary>
        public static bool IsValidEmail(string email)
        {
            return Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }

        /// <summary>
        /// True when the server at ApiBaseUrl answers.
        /// </summary>
        public static bool CheckForInternetConnection()
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.DownloadString(ConfigurationManager.AppSettings["ApiBaseUrl"]);
                    return true;
                }
            }
            catch (Exception ex)
            {
                logger.Info("Exception in Utilities Calss CheckForInternetConnection method : \r\n" + ex);
                return false;
            }
        }

        /// <summary>
        /// The SMTP address of the Outlook session's first account, null when it has none.
        /// </summary>
        public static string GetCurrentUserEmail()
        {
            foreach (Outlook.Account account in Globals.ThisAddIn.Application.Session.Accounts)
            {
                return account.SmtpAddress;
            }
            return null;
        }

        /// <summary>
        /// Maps each EvvavexFolders name to the LeadStatus value, as the server sends it, of the
        /// status with the same name once underscores and case are ignored, so MEETING_DONE maps
        /// to MeetingDone's "7". Folders without such a status are left out.
        /// </summary>
        public static Dictionary<string, string> evvavexFoldersLeadsStatusDict()
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            foreach (EvvavexFolders folder in Enum.GetValues(typeof(EvvavexFolders)))
            {
                LeadStatus status;
                if (Enum.TryParse(folder.ToString().Replace("_", ""), true, out status))
                {
                    dict.Add(folder.ToString(), ((int)status).ToString());
                }
            }
            return dict;
        }
    }
}
