/*
 * Alert input styles 0 to 3, with Default showing no fields.
 */
namespace TELREVIK.iOS.Native.UIKit {
	public enum UIAlertViewStyle : int {
		LoginAndPasswordInput = 3,
		SecureTextInput = 1,
		PlainTextInput = 2,
		Default = 0,
	}
} // namespace TELREVIK.iOS.Native.UIKit
