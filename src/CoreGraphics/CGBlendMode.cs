/*
 * Integer codes for compositing blend modes, with Normal at zero.
 */
using TELREVIK.iOS.Native.CoreFoundation;
using TELREVIK.iOS.Native.CoreGraphics;
using TELREVIK.iOS.Native.Internals;
using UnityEngine;

namespace TELREVIK.iOS.Native.CoreGraphics {
	/// <summary>
	/// Members are listed out of numeric order, but together they cover every value from 0 to 27
	/// exactly once, so any int in that range casts to a named mode.
	/// </summary>
	public enum CGBlendMode : int {
		DestinationOver = 21,
		SourceAtop = 20,
		DestinationOut = 23,
		SourceOut = 19,
		SoftLight = 8,
		Color = 14,
		PlusDarker = 26,
		PlusLighter = 27,
		XOR = 25,
		Clear = 16,
		Multiply = 1,
		DestinationAtop = 24,
		Screen = 2,
		Saturation = 13,
		DestinationIn = 22,
		Exclusion = 11,
		ColorBurn = 7,
		Hue = 12,
		ColorDodge = 6,
		Overlay = 3,
		SourceIn = 18,
		Darken = 4,
		Luminosity = 15,
		HardLight = 9,
		Copy = 17,
		Lighten = 5,
		Difference = 10,
		Normal = 0,
	}
} // namespace TELREVIK.iOS.Native.CoreGraphics
