using TELREVIK.iOS.Native.CoreFoundation;
using TELREVIK.iOS.Native.Internals;

namespace TELREVIK.iOS.Native.CoreGraphics {

	/// <summary>
	/// A native CGContextRef, known by its uuid.
	/// </summary>
	public class CGContext : CFType {

		public CGContext(_NewHelper helper, string uuid) : base(helper) {
			_Init("CGContext", uuid);
		}
	}
}
