/*
 * Data detector bits 1 to 8; All sets every bit (0xFFFFFFFF).
 */
namespace TELREVIK.iOS.Native.UIKit {
	public enum UIDataDetectorTypes : uint {
		Link = 2,
		CalendarEvent = 8,
		None = 0,
		All = 4294967295,
		PhoneNumber = 1,
		Address = 4,
	}
} // namespace TELREVIK.iOS.Native.UIKit
