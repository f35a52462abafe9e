/*
 * Numbers mark intervals implicitly, from olMarkToday at 0 through olMarkComplete at 5, with
 * olMarkNoDate at 4.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
	[TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.OlMarkInterval")]
	public enum OlMarkInterval
	{
		olMarkToday,
		olMarkTomorrow,
		olMarkThisWeek,
		olMarkNextWeek,
		olMarkNoDate,
		olMarkComplete
	}
}
