/*
 * Time zone name style codes: 0 and 2 are full forms, 1 and 3 short forms.
 */
using TELREVIK.iOS.Native.Foundation;

namespace TELREVIK.iOS.Native.Foundation {
	public enum NSTimeZoneNameStyle : int     {
		ShortDaylightSaving = 3,
		DaylightSaving = 2,
		ShortStandard = 1,
		Standard = 0,
	}
} // namespace TELREVIK.iOS.Native.Foundation
