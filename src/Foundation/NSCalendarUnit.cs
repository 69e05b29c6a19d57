/*
 * Calendar component flags, each a single power of two, so units combine with bitwise OR; for
 * example, Year|Month|Day gives 4+8+16 = 28.
 */
using TELREVIK.iOS.Native.Foundation;
using System;

namespace TELREVIK.iOS.Native.Foundation {
	[Flags]
	public enum NSCalendarUnit : uint     {
		Year = 4,
		Day = 16,
		Minute = 64,
		WeekOfYear = 8192,
		Quarter = 2048,
		WeekdayOrdinal = 1024,
		TimeZone = 2097152,
		WeekOfMonth = 4096,
		Era = 2,
		Second = 128,
		Month = 8,
		Week = 256,
		Weekday = 512,
		Hour = 32,
		Calendar = 1048576,
		YearForWeekOfYear = 16384,
	}
} // namespace TELREVIK.iOS.Native.Foundation
