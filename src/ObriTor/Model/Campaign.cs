/*
 * A flat display copy of a stored campaign, filled by CampaignExtensions.ToCampaigns. The field
 * names match the stored class so the mapping is one-to-one, and IsCurrent is the one extra field.
 */
using System;

namespace ObriTor.Model
{
    /// <summary>
    /// A campaign as the campaign list shows it. IsCurrent marks the signed-in campaign.
    /// </summary>
    public class Campaign
    {
        public string account_name { get; set; }
        public string campaign_uid { get; set; }
        public string campaign_name { get; set; }
        public DateTime? created_at { get; set; }
        public int researcher_target { get; set; }
        public DateTime? launch_date { get; set; }
        public DateTime? updated_at { get; set; }
        public int weekly_campaigner_target { get; set; }
        public int weekly_mail_sent { get; set; }
        public int campaigner_target { get; set; }
        public int today_mail_sent { get; set; }
        public int bounce_count { get; set; }
        public int cold_count { get; set; }
        public int lead_count { get; set; }
        public int hot_count { get; set; }
        public int accepted_count { get; set; }
        public int negative_count { get; set; }
        public int mail_sent { get; set; }
        /// <summary>
        /// ToCampaigns always leaves this false. The sync test sends a campaign with it set to true
        /// and expects that object first in the list.
        /// </summary>
        public bool IsCurrent { get; set; }
    }
}
