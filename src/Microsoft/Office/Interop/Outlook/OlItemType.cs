/*
 * Numbers item types implicitly, from olMailItem at 0 to olDistributionListItem at 7.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
	[TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.OlItemType")]
	public enum OlItemType
	{
		olMailItem,
		olAppointmentItem,
		olContactItem,
		olTaskItem,
		olJournalItem,
		olNoteItem,
		olPostItem,
		olDistributionListItem,
		/// <summary>
		/// The sequence jumps to 11 here, so olMobileItemMMS takes 12.
		/// </summary>
		olMobileItemSMS = 11,
		olMobileItemMMS
	}
}
