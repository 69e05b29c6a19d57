/*
 * Rectangle edge selector: 0 and 2 are min/max X; 1 and 3 are min/max Y.
 */
namespace TELREVIK.iOS.Native.CoreGraphics {
	public enum CGRectEdge {
		MinY = 1,
		MaxY = 3,
		MinX = 0,
		MaxX = 2,
	}
} // namespace TELREVIK.iOS.Native.CoreGraphics
