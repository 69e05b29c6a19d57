/*
 * Text encoding codes stored as signed ints. UTF16 and Unicode both equal 10, so converting 10
 * back to a name can give either one. The explicit-width UTF-16 and UTF-32 variants carry large
 * negative values.
 */
using TELREVIK.iOS.Native.Foundation;

namespace TELREVIK.iOS.Native.Foundation {
	public enum NSStringEncoding : int     {
		NEXTSTEP = 2,
		ShiftJIS = 8,
		UTF32LittleEndian = -1677721344,
		Proprietary = 65536,
		WindowsCP1252 = 12,
		WindowsCP1250 = 15,
		MacOSRoman = 30,
		ISOLatin2 = 9,
		WindowsCP1253 = 13,
		NonLossyASCII = 7,
		ISOLatin1 = 5,
		Symbol = 6,
		UTF16LittleEndian = -1811939072,
		UTF16 = 10,
		UTF16BigEndian = -1879047936,
		Unicode = 10,
		UTF8 = 4,
		WindowsCP1251 = 11,
		JapaneseEUC = 3,
		ISO2022JP = 21,
		WindowsCP1254 = 14,
		ASCII = 1,
		UTF32 = -1946156800,
		UTF32BigEndian = -1744830208,
	}
} // namespace TELREVIK.iOS.Native.Foundation
