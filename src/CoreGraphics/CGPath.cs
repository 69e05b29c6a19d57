using TELREVIK.iOS.Native.CoreFoundation;
using TELREVIK.iOS.Native.Internals;

namespace TELREVIK.iOS.Native.CoreGraphics {

	/// <summary>
	/// A native CGPathRef, known by its uuid.
	/// </summary>
	public class CGPath : CFType {

		public CGPath(_NewHelper helper, string uuid) : base(helper) {
			_Init("CGPath", uuid);
		}
	}
}
