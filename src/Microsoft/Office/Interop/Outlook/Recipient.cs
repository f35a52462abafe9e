/*
 * Exposes one read-only member of a COM recipient, its PropertyAccessor, which is returned as an
 * interface pointer through DispId 64253.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
	[ComImport]
	[Guid("00063045-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	public interface Recipient
	{
		[DispId(64253)]
		PropertyAccessor PropertyAccessor
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(64253)]
			get;
		}
	}
}
