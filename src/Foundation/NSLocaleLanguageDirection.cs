/*
 * Text direction codes 0 to 4, with zero meaning the direction is unknown.
 */
using TELREVIK.iOS.Native.Foundation;

namespace TELREVIK.iOS.Native.Foundation {
	public enum NSLocaleLanguageDirection : uint     {
		RightToLeft = 2,
		LeftToRight = 1,
		Unknown = 0,
		TopToBottom = 3,
		BottomToTop = 4,
	}
} // namespace TELREVIK.iOS.Native.Foundation
