/*
 * One activity row whose fields are all ready-made strings for display, including the date, the
 * status colour as a hex value and both links.
 */
namespace ObriTor.Model
{
    /// <summary>
    /// One row of the activity list.
    /// </summary>
    public class Lead
    {
        public string Email { get; set; }
        public string LeadStatusString { get; set; }
        public string AssignTo { get; set; }
        public string LeadGenLink { get; set; }
        public string LeadGeneratedOn { get; set; }
        public string StatusColor { get; set; }
        public string ResheduleLink { get; set; }
    }
}
