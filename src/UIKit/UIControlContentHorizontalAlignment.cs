/*
 * Horizontal content alignment codes 0 to 3, with Center as zero.
 */
namespace TELREVIK.iOS.Native.UIKit {
	public enum UIControlContentHorizontalAlignment : int {
		Center = 0,
		Fill = 3,
		Left = 1,
		Right = 2,
	}
} // namespace TELREVIK.iOS.Native.UIKit
