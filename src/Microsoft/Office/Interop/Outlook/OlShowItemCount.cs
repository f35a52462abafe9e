/*
 * Selects the count a folder shows through MAPIFolder.ShowItemCount: no count is 0, unread is 1
 * and total is 2.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
	[TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.OlShowItemCount")]
	public enum OlShowItemCount
	{
		olNoItemCount,
		olShowUnreadItemCount,
		olShowTotalItemCount
	}
}
