/*
 * Text field border styles 0 to 3, with None as zero.
 */
namespace TELREVIK.iOS.Native.UIKit {
	public enum UITextBorderStyle : int {
		RoundedRect = 3,
		Line = 1,
		Bezel = 2,
		None = 0,
	}
} // namespace TELREVIK.iOS.Native.UIKit
