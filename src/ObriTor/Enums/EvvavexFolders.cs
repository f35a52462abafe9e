/*
 * Names folders numbered implicitly, from None at 0 through BOUNCED at 23, so a default value of
 * this enum is None.
 */
namespace ObriTor.Enums
{
	public enum EvvavexFolders
	{
		None,
		FRESH,
		NEW,
		HOT,
		COLD,
		NEGATIVE,
		SCHEDULED,
		MEETING_DONE,
		NO_SHOW,
		ACCEPTED,
		REJECTED,
		INITIAL_CONTACT,
		FIRST_FOLLOW_UP,
		SECOND_FOLLOW_UP,
		THIRD_FOLLOW_UP,
		FOURTH_FOLLOW_UP,
		FIFTH_FOLLOW_UP,
		SIXTH_FOLLOWUP,
		SEVENTH_FOLLOWUP,
		EIGHTH_FOLLOWUP,
		NINTH_FOLLOWUP,
		TENTH_FOLLOWUP,
		ELEVENTH_FOLLOWUP,
		BOUNCED
	}
}
