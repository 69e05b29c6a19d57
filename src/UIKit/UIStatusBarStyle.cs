/*
 * Status bar style codes 0 to 2, with Default as zero.
 */
using System;

namespace TELREVIK.iOS.Native.UIKit {
	[Flags]
	public enum UIStatusBarStyle : int {
		BlackOpaque = 2,
		BlackTranslucent = 1,
		Default = 0,
	}
} // namespace TELREVIK.iOS.Native.UIKit
