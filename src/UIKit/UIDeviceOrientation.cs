/*
 * Device orientation codes 0 to 6, including face up/down and unknown.
 */
namespace TELREVIK.iOS.Native.UIKit {
	public enum UIDeviceOrientation : int {
		FaceDown = 6,
		PortraitUpsideDown = 2,
		Portrait = 1,
		LandscapeRight = 4,
		FaceUp = 5,
		Unknown = 0,
		LandscapeLeft = 3,
	}
} // namespace TELREVIK.iOS.Native.UIKit
