/*
 * Autoresizing flags use one bit per margin or dimension from 1 to 32; for example,
 * FlexibleWidth|FlexibleHeight gives 2+16 = 18.
 */
using System;

namespace TELREVIK.iOS.Native.UIKit {
	[Flags]
	public enum UIViewAutoresizing : uint {
		FlexibleHeight = 16,
		FlexibleRightMargin = 4,
		FlexibleBottomMargin = 32,
		FlexibleLeftMargin = 1,
		FlexibleTopMargin = 8,
		None = 0,
		FlexibleWidth = 2,
	}
} // namespace TELREVIK.iOS.Native.UIKit
