/*
 * Interface orientation codes; the two landscape values are swapped relative to
 * UIDeviceOrientation.
 */
namespace TELREVIK.iOS.Native.UIKit {
	public enum UIInterfaceOrientation : int {
		PortraitUpsideDown = 2,
		Portrait = 1,
		LandscapeRight = 3,
		LandscapeLeft = 4,
	}
} // namespace TELREVIK.iOS.Native.UIKit
