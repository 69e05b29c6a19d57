/*
 * Bookmark creation option bits 256, 512 and 1024, which combine with OR; none of them sits in the
 * low eight bits.
 */
using System;
using TELREVIK.iOS.Native.Foundation;

namespace TELREVIK.iOS.Native.Foundation {
	[Flags]
	public enum NSURLBookmarkCreationOptions : uint     {
		PreferFileIDResolution = 256,
		MinimalBookmark = 512,
		SuitableForBookmarkFile = 1024,
	}
} // namespace TELREVIK.iOS.Native.Foundation
