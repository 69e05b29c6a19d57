/*
 * Bookmark resolution option bits: UI is 256 and Mounting is 512.
 */
using TELREVIK.iOS.Native.Foundation;

namespace TELREVIK.iOS.Native.Foundation {
	public enum NSURLBookmarkResolutionOptions : uint     {
		Mounting = 512,
		UI = 256,
	}
} // namespace TELREVIK.iOS.Native.Foundation
