/*
 * Line end-cap styles coded 0 to 2, with Butt as zero.
 */
using System;

namespace TELREVIK.iOS.Native.CoreGraphics {
	[Flags]
	public enum CGLineCap {
		Square = 2,
		Butt = 0,
		Round = 1,
	}
} // namespace TELREVIK.iOS.Native.CoreGraphics
