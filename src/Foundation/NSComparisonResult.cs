/*
 * Signed ordering result: -1 ascending, 0 same, 1 descending.
 */
using TELREVIK.iOS.Native.Foundation;

namespace TELREVIK.iOS.Native.Foundation {
	public enum NSComparisonResult : int     {
		Ascending = -1,
		Same = 0,
		Descending = 1,
	}
} // namespace TELREVIK.iOS.Native.Foundation
