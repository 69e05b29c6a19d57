/*
 * Activity spinner styles: WhiteLarge is 0, White 1, Gray 2.
 */
using System;

namespace TELREVIK.iOS.Native.UIKit {
	[Flags]
	public enum UIActivityIndicatorViewStyle : int {
		White = 1,
		Gray = 2,
		WhiteLarge = 0,
	}
} // namespace TELREVIK.iOS.Native.UIKit
