/*
 * Cache policy codes 0 to 5. ReloadIgnoringCacheData and ReloadIgnoringLocalCacheData both equal
 * 1, so they are interchangeable and share one name when converted back.
 */
using TELREVIK.iOS.Native.Foundation;

namespace TELREVIK.iOS.Native.Foundation {
	public enum NSURLRequestCachePolicy : uint     {
		ReturnCacheDataElseLoad = 2,
		ReloadRevalidatingCacheData = 5,
		ReturnCacheDataDontLoad = 3,
		ReloadIgnoringLocalAndRemoteCacheData = 4,
		ReloadIgnoringCacheData = 1,
		UseProtocolCachePolicy = 0,
		ReloadIgnoringLocalCacheData = 1,
	}
} // namespace TELREVIK.iOS.Native.Foundation
