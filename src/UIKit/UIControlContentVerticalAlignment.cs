/*
 * Vertical content alignment codes 0 to 3, with Center as zero.
 */
namespace TELREVIK.iOS.Native.UIKit {
	public enum UIControlContentVerticalAlignment : int {
		Bottom = 2,
		Fill = 3,
		Center = 0,
		Top = 1,
	}
} // namespace TELREVIK.iOS.Native.UIKit
