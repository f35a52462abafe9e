/*
 * Holds the lead qualification profile a campaign carries in its lqps collection. Apart from the
 * revenue range, every criterion is kept as free text.
 */
namespace Evvavex.Core.Domain
{
    /// <summary>
    /// A campaign's lead qualification profile. Revenues are in millions.
    /// </summary>
    public class lqp
    {
        /// <summary>
        /// The sync test expects a stored campaign's first profile to hold a title such as "Head of
        /// Radiology" here.
        /// </summary>
        public string lqp_titles { get; set; }
        public string region_name { get; set; }
        public double revenue_min { get; set; }
        public double revenue_max { get; set; }
        public string solution_market { get; set; }
        public string industry_name { get; set; }
        public string target_list { get; set; }
        public string department_name { get; set; }
        public string domain_name { get; set; }
        public string bed_count { get; set; }
        public string team_size { get; set; }
        public string aum { get; set; }
        public string country_name { get; set; }
        public string state_name { get; set; }
        public string sub_domain_name { get; set; }
    }
}
