/*
 * Byte-search option bits: Backwards is 1 and Anchored is 2.
 */
using TELREVIK.iOS.Native.Foundation;

namespace TELREVIK.iOS.Native.Foundation {
	public enum NSDataSearchOptions : uint     {
		Backwards = 1,
		Anchored = 2,
	}
} // namespace TELREVIK.iOS.Native.Foundation
