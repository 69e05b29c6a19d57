/*
 * Date picker modes 0 to 3, with Time as zero.
 */
namespace TELREVIK.iOS.Native.UIKit {
	public enum UIDatePickerMode : int {
		Time = 0,
		DateAndTime = 2,
		CountDownTimer = 3,
		Date = 1,
	}
} // namespace TELREVIK.iOS.Native.UIKit
