/*
 * Line join styles coded 0 to 2, with Miter as zero.
 */
using System;

namespace TELREVIK.iOS.Native.CoreGraphics {
	[Flags]
	public enum CGLineJoin {
		Bevel = 2,
		Miter = 0,
		Round = 1,
	}
} // namespace TELREVIK.iOS.Native.CoreGraphics
