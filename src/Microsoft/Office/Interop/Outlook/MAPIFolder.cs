/*
 * Describes a COM folder interface whose members are reached through each member's DispId. Callers
 * use it to read the folder's identifiers and name, reach its child folders and items, move it,
 * and choose which item count it shows. Each getter and setter carries the same DispId as its
 * property, so both route to the same dispatch member.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
	[ComImport]
	[Guid("00063006-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	public interface MAPIFolder
	{
		[DispId(61470)]
		string EntryID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(61470)]
			get;
		}

		[DispId(8451)]
		Folders Folders
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(8451)]
			get;
		}

		[DispId(12544)]
		Items Items
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(12544)]
			get;
		}

		[DispId(12289)]
		string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(12289)]
			get;
			// Name is the only string here with a setter, and the new value is sent in as a BStr.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			[DispId(12289)]
			set;
		}

		[DispId(12552)]
		string StoreID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(12552)]
			get;
		}

		/// <summary>
		/// The destination folder is passed as an interface pointer to another MAPIFolder.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(61492)]
		void MoveTo([MarshalAs(UnmanagedType.Interface), In] MAPIFolder DestinationFolder);

		[DispId(64194)]
		OlShowItemCount ShowItemCount
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(64194)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[DispId(64194)]
			set;
		}
	}
}
