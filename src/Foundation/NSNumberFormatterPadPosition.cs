/*
 * Padding placement codes 0 to 3, each relative to the prefix or the suffix.
 */
using TELREVIK.iOS.Native.Foundation;

namespace TELREVIK.iOS.Native.Foundation {
	public enum NSNumberFormatterPadPosition : uint     {
		BeforePrefix = 0,
		AfterSuffix = 3,
		BeforeSuffix = 2,
		AfterPrefix = 1,
	}
} // namespace TELREVIK.iOS.Native.Foundation
