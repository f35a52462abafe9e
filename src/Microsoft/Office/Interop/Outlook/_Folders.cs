/*
 * Describes a COM folder collection that can be enumerated, indexed through its default dispatch
 * member, and used to create folders.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
	[ComImport]
	[Guid("00063040-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	public interface _Folders : IEnumerable
	{
		/// <summary>
		/// Index is marshaled as a VARIANT, so any object the marshaler can convert is accepted.
		/// </summary>
		[DispId(0)]
		MAPIFolder this[[MarshalAs(UnmanagedType.Struct), In] object Index]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(0)]
			get;
		}

		/// <summary>
		/// Type may be left out, and the new folder is returned as a MAPIFolder.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(95)]
		[return: MarshalAs(UnmanagedType.Interface)]
		MAPIFolder Add([MarshalAs(UnmanagedType.BStr), In] string Name, [MarshalAs(UnmanagedType.Struct), In][Optional] object Type);
	}
}
