/*
 * Status bar animation codes: None 0, Fade 1, Slide 2.
 */
using System;

namespace TELREVIK.iOS.Native.UIKit {
	[Flags]
	public enum UIStatusBarAnimation : int {
		None = 0,
		Slide = 2,
		Fade = 1,
	}
} // namespace TELREVIK.iOS.Native.UIKit
