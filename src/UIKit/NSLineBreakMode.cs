/*
 * Line break modes: 0 and 1 wrap, 2 clips, and 3 to 5 truncate.
 */
namespace TELREVIK.iOS.Native.UIKit {
	public enum NSLineBreakMode : uint {
		Clipping = 2,
		CharWrapping = 1,
		TruncatingHead = 3,
		TruncatingTail = 4,
		WordWrapping = 0,
		TruncatingMiddle = 5,
	}
} // namespace TELREVIK.iOS.Native.UIKit
