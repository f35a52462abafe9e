using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
	/// <summary>
	/// The session's mail accounts, reached by enumerating; the first is the default one.
	/// </summary>
	[ComImport]
	[Guid("000630C4-0000-0000-C000-000000000046")]
	[DefaultMember("Item")]
	[TypeIdentifier]
	public interface Accounts : IEnumerable
	{
	}
}
