/*
 * Compound predicate kind: Not 0, And 1, Or 2; Not, being zero, sets no bit.
 */
using TELREVIK.iOS.Native.Foundation;
using System;

namespace TELREVIK.iOS.Native.Foundation {
	[Flags]
	public enum NSCompoundPredicateType : int     {
		Not = 0,
		And = 1,
		Or = 2,
	}
} // namespace TELREVIK.iOS.Native.Foundation
