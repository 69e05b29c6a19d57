/*
 * Formatter behavior selector: either the default, 0, or the value 1040.
 */
using TELREVIK.iOS.Native.Foundation;

namespace TELREVIK.iOS.Native.Foundation {
	public enum NSNumberFormatterBehavior : uint     {
		Behavior10_4 = 1040,
		BehaviorDefault = 0,
	}
} // namespace TELREVIK.iOS.Native.Foundation
