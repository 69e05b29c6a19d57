/*
 * Battery state codes 0 to 3, with zero meaning unknown.
 */
namespace TELREVIK.iOS.Native.UIKit {
	public enum UIDeviceBatteryState : int {
		Charging = 2,
		Unknown = 0,
		Full = 3,
		Unplugged = 1,
	}
} // namespace TELREVIK.iOS.Native.UIKit
