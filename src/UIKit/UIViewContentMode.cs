/*
 * Content modes: 0 to 2 scale, 3 is Redraw, and 4 to 12 pin content to the center, an edge or a
 * corner.
 */
namespace TELREVIK.iOS.Native.UIKit {
	public enum UIViewContentMode : int {
		ScaleToFill = 0,
		Redraw = 3,
		ScaleAspectFill = 2,
		BottomRight = 12,
		Center = 4,
		Left = 7,
		Bottom = 6,
		TopRight = 10,
		Top = 5,
		ScaleAspectFit = 1,
		Right = 8,
		TopLeft = 9,
		BottomLeft = 11,
	}
} // namespace TELREVIK.iOS.Native.UIKit
