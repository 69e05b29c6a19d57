/*
 * Atomic and WithoutOverwriting use the low bits, while the file protection levels live in the top
 * four bits. Isolate them by ANDing with FileProtectionMask (0xF0000000) and compare the result as
 * a whole value, not as bits.
 */
using TELREVIK.iOS.Native.Foundation;

namespace TELREVIK.iOS.Native.Foundation {
	public enum NSDataWritingOptions : uint     {
		FileProtectionMask = 4026531840,
		WithoutOverwriting = 2,
		FileProtectionCompleteUnlessOpen = 805306368,
		FileProtectionComplete = 536870912,
		Atomic = 1,
		FileProtectionNone = 268435456,
		FileProtectionCompleteUntilFirstUserAuthentication = 1073741824,
	}
} // namespace TELREVIK.iOS.Native.Foundation
