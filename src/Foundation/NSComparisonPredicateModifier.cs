/*
 * Collection predicate modifier: Direct is zero, while All and Any are separate bits.
 */
using System;
using TELREVIK.iOS.Native.Foundation;

namespace TELREVIK.iOS.Native.Foundation {
	[Flags]
	public enum NSComparisonPredicateModifier : uint     {
		Direct = 0,
		All = 1,
		Any = 2,
	}
} // namespace TELREVIK.iOS.Native.Foundation
