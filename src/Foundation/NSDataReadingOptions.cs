/*
 * Data read option bits 1, 2 and 8, which can be combined with OR.
 */
using TELREVIK.iOS.Native.Foundation;
using System;

namespace TELREVIK.iOS.Native.Foundation {
	[Flags]
	public enum NSDataReadingOptions : uint     {
		MappedIfSafe = 1,
		Uncached = 2,
		MappedAlways = 8,
	}
} // namespace TELREVIK.iOS.Native.Foundation
