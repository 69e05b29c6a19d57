/*
 * Signed three-way comparison outcome stored as int: -1 less, 0 equal, 1 greater.
 */
using TELREVIK.iOS.Native.CoreFoundation;
using UnityEngine;

namespace TELREVIK.iOS.Native.CoreFoundation {
	public enum CFComparisonResult : int {
		LessThan = -1,
		EqualTo = 0,
		GreaterThan = 1,
	}
} // namespace TELREVIK.iOS.Native.CoreFoundation
