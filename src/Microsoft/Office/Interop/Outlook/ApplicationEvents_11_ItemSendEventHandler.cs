/*
 * Declares the handler shape for an item-send event: the item arrives as a late-bound IDispatch
 * object, and Cancel is passed by reference so the handler can change it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
	[TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.ApplicationEvents_11_ItemSendEventHandler")]
	public delegate void ApplicationEvents_11_ItemSendEventHandler([MarshalAs(UnmanagedType.IDispatch), In] object Item, [In][Out] ref bool Cancel);
}
