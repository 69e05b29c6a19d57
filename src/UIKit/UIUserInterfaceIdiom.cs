/*
 * Device interface idiom: Phone is 0 and Pad is 1.
 */
namespace TELREVIK.iOS.Native.UIKit {
	public enum UIUserInterfaceIdiom : int {
		Phone = 0,
		Pad = 1,
	}
} // namespace TELREVIK.iOS.Native.UIKit
