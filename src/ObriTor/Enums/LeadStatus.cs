/*
 * Numbers statuses from Fresh at 0 to None at 19, so default(LeadStatus) is Fresh, not None.
 */
namespace ObriTor.Enums
{
	public enum LeadStatus
	{
		Fresh,
		OpenLead,
		Hot,
		Cold,
		Negative,
		UpcomingMeeting,
		Rescheduled,
		MeetingDone,
		NewLead,
		Disqualified,
		NoShow,
		Accepted,
		Approved,
		Declined,
		InProgress,
		Bounced,
		Ignore,
		Dispute,
		DisputeResolved,
		None
	}
}
