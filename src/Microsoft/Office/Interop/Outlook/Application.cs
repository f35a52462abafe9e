using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
	/// <summary>
	/// The running Outlook, as the add-in's host hands it in; Session is its MAPI namespace.
	/// </summary>
	[ComImport]
	[Guid("00063001-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	public interface Application
	{
		[DispId(61451)]
		_NameSpace Session
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(61451)]
			get;
		}
	}
}
