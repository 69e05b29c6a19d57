/*
 * Text alignment codes 0 to 4, with Left as zero.
 */
namespace TELREVIK.iOS.Native.UIKit {
	public enum NSTextAlignment : int {
		Justified = 3,
		Right = 2,
		Left = 0,
		Natural = 4,
		Center = 1,
	}
} // namespace TELREVIK.iOS.Native.UIKit
