using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
	/// <summary>
	/// SmtpAddress is the account's mail address, empty for an account that has none.
	/// </summary>
	[ComImport]
	[Guid("00063523-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	public interface Account
	{
		[DispId(64219)]
		string SmtpAddress
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(64219)]
			get;
		}
	}
}
