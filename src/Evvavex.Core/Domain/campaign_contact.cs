using System;

namespace Evvavex.Core.Domain
{
    /// <summary>
    /// One row of a campaign's lead summary. lead_status_value is a LeadStatus number as text;
    /// color_code may hold several codes separated by '|'.
    /// </summary>
    public class campaign_contact
    {
        public string campaign_contact_uid { get; set; }
        public string email { get; set; }
        public string lead_status_value { get; set; }
        public string assigned_to { get; set; }
        public string lead_summary_token { get; set; }
        public string color_code { get; set; }
        public DateTime? lead_generated_at { get; set; }
    }
}
