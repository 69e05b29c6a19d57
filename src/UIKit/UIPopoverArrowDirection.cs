/*
 * Arrow direction bits 1 to 8; Any (15) ORs all four, and Unknown sets every bit.
 */
namespace TELREVIK.iOS.Native.UIKit {
	public enum UIPopoverArrowDirection : uint {
		Left = 4,
		Down = 2,
		Up = 1,
		Unknown = 4294967295,
		Any = 15,
		Right = 8,
	}
} // namespace TELREVIK.iOS.Native.UIKit
