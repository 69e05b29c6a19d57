/*
 * Control state bits; Application (0x00FF0000) and Reserved (0xFF000000) are multi-bit masks.
 */
namespace TELREVIK.iOS.Native.UIKit {
	public enum UIControlState : uint {
		Disabled = 2,
		Reserved = 4278190080,
		Selected = 4,
		Highlighted = 1,
		Normal = 0,
		Application = 16711680,
	}
} // namespace TELREVIK.iOS.Native.UIKit
