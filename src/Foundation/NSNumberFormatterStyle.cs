/*
 * Number display style codes 0 to 5, where No (0) applies no style.
 */
using TELREVIK.iOS.Native.Foundation;
using System;

namespace TELREVIK.iOS.Native.Foundation {
	public enum NSNumberFormatterStyle : uint     {
		Percent = 3,
		Scientific = 4,
		Currency = 2,
		SpellOut = 5,
		Decimal = 1,
		No = 0,
	}
} // namespace TELREVIK.iOS.Native.Foundation
