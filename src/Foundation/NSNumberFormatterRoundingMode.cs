/*
 * Rounding mode codes 0 to 6, one per mode, listed out of numeric order.
 */
using TELREVIK.iOS.Native.Foundation;

namespace TELREVIK.iOS.Native.Foundation {
	public enum NSNumberFormatterRoundingMode : uint     {
		HalfDown = 5,
		HalfUp = 6,
		Ceiling = 0,
		Floor = 1,
		Down = 2,
		Up = 3,
		HalfEven = 4,
	}
} // namespace TELREVIK.iOS.Native.Foundation
