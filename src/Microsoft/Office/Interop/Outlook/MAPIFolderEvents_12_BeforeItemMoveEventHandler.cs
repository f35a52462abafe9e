/*
 * Declares the handler shape for a before-move event, which receives the late-bound item, the
 * target folder as a MAPIFolder interface, and a Cancel flag passed by reference.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
	[TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.MAPIFolderEvents_12_BeforeItemMoveEventHandler")]
	public delegate void MAPIFolderEvents_12_BeforeItemMoveEventHandler([MarshalAs(UnmanagedType.IDispatch), In] object Item, [MarshalAs(UnmanagedType.Interface), In] MAPIFolder MoveTo, [In][Out] ref bool Cancel);
}
