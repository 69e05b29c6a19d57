using TELREVIK.iOS.Native.Internals;

namespace TELREVIK.iOS.Native.CoreFoundation {

	/// <summary>
	/// The wrapper base for Core Foundation objects, known by their uuid.
	/// </summary>
	public class CFType : _IosBaseClass {

		static CFType() { if (_CoreInit._initialized) { } }

		public CFType(_NewHelper helper, string uuid) : base(helper) {
			_Init("CFType", uuid);
		}

		protected CFType(_NewHelper helper) : base(helper) {}
	}
}
