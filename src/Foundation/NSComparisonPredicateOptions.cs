/*
 * String comparison option bits 1, 2 and 4 that combine with OR; case-insensitive plus
 * diacritic-insensitive gives 3.
 */
using System;
using TELREVIK.iOS.Native.Foundation;

namespace TELREVIK.iOS.Native.Foundation {
	[Flags]
	public enum NSComparisonPredicateOptions : uint     {
		DiacriticInsensitivePredicateOption = 2,
		CaseInsensitivePredicateOption = 1,
		NormalizedPredicateOption = 4,
	}
} // namespace TELREVIK.iOS.Native.Foundation
