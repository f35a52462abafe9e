/*
 * Gives the entry points for reaching folders and items: a default folder by its OlDefaultFolders
 * value, an item by its identifier string, and the accounts.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
	[ComImport]
	[Guid("00063002-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	public interface _NameSpace
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8459)]
		[return: MarshalAs(UnmanagedType.Interface)]
		MAPIFolder GetDefaultFolder([In] OlDefaultFolders FolderType);

		/// <summary>
		/// The item is returned as a late-bound IDispatch object, and the store identifier is
		/// optional and passed as a VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8457)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetItemFromID([MarshalAs(UnmanagedType.BStr), In] string EntryIDItem, [MarshalAs(UnmanagedType.Struct), In][Optional] object EntryIDStore);

		[DispId(64208)]
		Accounts Accounts
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(64208)]
			get;
		}
	}
}
