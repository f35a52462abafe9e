using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
	/// <summary>
	/// The coclass interface of _Folders; it shares its GUID and adds no members.
	/// </summary>
	[ComImport]
	[Guid("00063040-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	public interface Folders : _Folders
	{
	}
}
