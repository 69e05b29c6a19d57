/*
 * Block enumeration option bits: Concurrent is 1 and Reverse is 2.
 */
using TELREVIK.iOS.Native.Foundation;

namespace TELREVIK.iOS.Native.Foundation {
	public enum NSEnumerationOptions : uint     {
		Concurrent = 1,
		Reverse = 2,
	}
} // namespace TELREVIK.iOS.Native.Foundation
