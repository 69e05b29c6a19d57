/*
 * Overlay visibility modes 0 to 3, ordered from Never to Always.
 */
namespace TELREVIK.iOS.Native.UIKit {
	public enum UITextFieldViewMode : int {
		Never = 0,
		WhileEditing = 1,
		UnlessEditing = 2,
		Always = 3,
	}
} // namespace TELREVIK.iOS.Native.UIKit
