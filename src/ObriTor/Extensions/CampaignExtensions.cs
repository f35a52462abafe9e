/*
 * Turns stored campaigns into the flat objects the campaign list shows, copying each scalar field
 * by name.
 */
using System.Collections.Generic;
using System.Linq;
using Evvavex.Core.Domain;
using ObriTor.Model;

namespace ObriTor.Extensions
{
    public static class CampaignExtensions
    {
        /// <summary>
        /// Flat copies of the stored campaigns, none of them marked current.
        /// </summary>
        public static List<Campaign> ToCampaigns(this IEnumerable<campaign> campaigns)
        {
            // The lqps, drafts and contacts are not copied, and IsCurrent keeps its default false,
            // so the list has to mark the current campaign itself. A field added to both classes
            // must also be added here, or it stays at its default. ToList runs the mapping at
            // once, so the result is a fixed list of new objects.
            return campaigns.Select(c => new Campaign
            {
                account_name = c.account_name,
                campaign_uid = c.campaign_uid,
                campaign_name = c.campaign_name,
                created_at = c.created_at,
                researcher_target = c.researcher_target,
                launch_date = c.launch_date,
                updated_at = c.updated_at,
                weekly_campaigner_target = c.weekly_campaigner_target,
                weekly_mail_sent = c.weekly_mail_sent,
                campaigner_target = c.campaigner_target,
                today_mail_sent = c.today_mail_sent,
                bounce_count = c.bounce_count,
                cold_count = c.cold_count,
                lead_count = c.lead_count,
                hot_count = c.hot_count,
                accepted_count = c.accepted_count,
                negative_count = c.negative_count,
                mail_sent = c.mail_sent
            }).ToList();
        }
    }
}
