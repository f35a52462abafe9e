using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
	/// <summary>
	/// No member is called; a folder's items are reached by enumerating.
	/// </summary>
	[ComImport]
	[Guid("00063041-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	public interface Items : IEnumerable
	{
	}
}
