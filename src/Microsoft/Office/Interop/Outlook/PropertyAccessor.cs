using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
	/// <summary>
	/// No member is called yet; MAPI properties would be read through GetProperty.
	/// </summary>
	[ComImport]
	[Guid("0006302D-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	public interface PropertyAccessor
	{
	}
}
