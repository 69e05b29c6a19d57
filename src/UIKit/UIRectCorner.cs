/*
 * Corner bits 1 to 8; AllCorners sets every bit of the uint.
 */
namespace TELREVIK.iOS.Native.UIKit {
	public enum UIRectCorner : uint {
		AllCorners = 4294967295,
		TopLeft = 1,
		TopRight = 2,
		BottomLeft = 4,
		BottomRight = 8,
	}
} // namespace TELREVIK.iOS.Native.UIKit
