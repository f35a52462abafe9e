/*
 * Defines the two ribbon control sizes, RibbonControlSizeRegular as 0 and RibbonControlSizeLarge
 * as 1.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
	[TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.RibbonControlSize")]
	public enum RibbonControlSize
	{
		RibbonControlSizeRegular,
		RibbonControlSizeLarge
	}
}
