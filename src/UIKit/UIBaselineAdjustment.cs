/*
 * Baseline adjustment codes 0 to 2, with AlignBaselines as zero.
 */
using System;

namespace TELREVIK.iOS.Native.UIKit {
	[Flags]
	public enum UIBaselineAdjustment : int {
		AlignCenters = 1,
		AlignBaselines = 0,
		None = 2,
	}
} // namespace TELREVIK.iOS.Native.UIKit
