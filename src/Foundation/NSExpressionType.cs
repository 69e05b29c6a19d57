/*
 * Expression kind codes: 0 to 7 are contiguous, then Subquery is 13, Aggregate 14 and Block 19.
 */
using TELREVIK.iOS.Native.Foundation;

namespace TELREVIK.iOS.Native.Foundation {
	public enum NSExpressionType : uint     {
		ConstantValue = 0,
		EvaluatedObject = 1,
		Variable = 2,
		KeyPath = 3,
		Function = 4,
		Aggregate = 14,
		Subquery = 13,
		UnionSet = 5,
		IntersectSet = 6,
		MinusSet = 7,
		Block = 19,
	}
} // namespace TELREVIK.iOS.Native.Foundation
