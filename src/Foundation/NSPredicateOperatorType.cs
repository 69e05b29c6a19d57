/*
 * Comparison operator codes 0 through 11 are contiguous; Contains (99) and Between (100) sit well
 * apart from that range.
 */
using TELREVIK.iOS.Native.Foundation;

namespace TELREVIK.iOS.Native.Foundation {
	public enum NSPredicateOperatorType : uint     {
		Contains = 99,
		GreaterThan = 2,
		Matches = 6,
		CustomSelector = 11,
		In = 10,
		GreaterThanOrEqualTo = 3,
		LessThan = 0,
		Like = 7,
		EndsWith = 9,
		Between = 100,
		BeginsWith = 8,
		EqualTo = 4,
		LessThanOrEqualTo = 1,
		NotEqualTo = 5,
	}
} // namespace TELREVIK.iOS.Native.Foundation
