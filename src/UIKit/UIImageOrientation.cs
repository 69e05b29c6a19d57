/*
 * Image orientation codes: each mirrored form equals its plain form plus 4.
 */
namespace TELREVIK.iOS.Native.UIKit {
	public enum UIImageOrientation : int {
		RightMirrored = 7,
		LeftMirrored = 6,
		Right = 3,
		Up = 0,
		DownMirrored = 5,
		Down = 1,
		Left = 2,
		UpMirrored = 4,
	}
} // namespace TELREVIK.iOS.Native.UIKit
