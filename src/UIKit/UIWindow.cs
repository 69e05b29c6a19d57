using System.Runtime.InteropServices;
using TELREVIK.iOS.Native.Foundation;
using TELREVIK.iOS.Native.Internals;
using TELREVIK.iOS.Native.UIKit;
using UnityEngine;

namespace TELREVIK.iOS.Native.UIKit {
	/// <summary>
	/// <para>iOS UIWindow</para>
	/// </summary>
	public class UIWindow : UIView  {

		[DllImport("__Internal")]
		protected static extern string UP_UIWindow_get_rootViewController(string objUuid);
		[DllImport("__Internal")]
		protected static extern void UP_UIWindow_set_rootViewController(string objUuid, string value);
		
		/// <summary>
		/// Reading _CoreInit._initialized runs _CoreInit's type initializer first, as in the other
		/// bindings.
		/// </summary>
		static UIWindow() {
			if(!_CoreInit._initialized) {
			}
		}

		/// <summary>
		/// <para>Create iOS UIWindow</para>
		/// <para>
		/// Copy constructor
		/// </para>
		/// </summary>
		public UIWindow(_IosBaseClass._NewHelper helper) : base(helper) { }
		/// <summary>
		/// <para>Create iOS UIWindow</para>
		/// <para>
		/// Copy constructor
		/// </para>
		/// </summary>
		public UIWindow(_IosBaseClass._NewHelper helper, string uuid) : base(helper) {
			// Wraps an existing native object identified by uuid; no new UIWindow is allocated.
			_Init("UIWindow", uuid);
		}
		/// <summary>
		/// <para>Create iOS UIWindow</para>
		/// <para>
		/// Default constructor.  Generally AVOID using - use alloc/init or new[Class] instead.
		/// </para>
		/// </summary>
		public UIWindow() : base(_IosBaseClass._newHelper) {
			// A null or empty uuid means allocation failed. In that case the wrapper keeps a null
			// _uuid instead of throwing.
			string _tempUuid = UP_NSObject_alloc_init("UIWindow");
			if(_tempUuid != null && _tempUuid.Length > 0) {
				_Init("UIWindow", _tempUuid);
			} else {
				_uuid = null;
			}
		}
		
		// --------------------------------------------------------
		// Info methods.
		// --------------------------------------------------------
		/// <summary>
		/// <para>True if the low-level iOS Class is present, false if not.</para>
		/// </summary>
		public static bool ClassExists { get { return InstancesRespondToSelector("init"); } }
		
		// --------------------------------------------------------
		// Property methods.
		// --------------------------------------------------------
		/// <summary>
		/// <para>Get iOS UIWindow.rootViewController</para>
		/// </summary>
		public virtual UIViewController rootViewController { // get
			get {
				// The native side returns a uuid, and the object cache maps it to a
				// UIViewController wrapper.
				var _result = UP_UIWindow_get_rootViewController(Uuid);
				return _ObjectCache._Create(typeof(UIViewController), _result) as UIViewController;
			} // get
			// A null controller is sent as an empty uuid string.
			set { UP_UIWindow_set_rootViewController(Uuid, value != null ? value.Uuid : ""); }
		} // public virtual UIViewController rootViewController { get; set; }
		
		
		
		/// <summary>
		/// Use [[UIClass alloc] initWithFrame:frame] instead
		/// <para>
		/// [probably not safe default constructor] - retain reference to existing iOS UIWindow with frame
		/// </para>
		/// </summary>
		public UIWindow(Rect frame) : base(_IosBaseClass._newHelper) {
			// The frame is serialized to a string before crossing to native code. A failed
			// allocation is handled as in the default constructor.
			string _tempUuid = UP_UIView_alloc_initWithFrame_("UIWindow", _Serializer._Serialize(frame));
			if(_tempUuid != null && _tempUuid.Length > 0) {
				_Init("UIWindow", _tempUuid);
			} else {
				_uuid = null;
			}
		} // public UIWindow(Rect frame) : base(_newHelper)
		
		/// <summary>
		/// Returns whether the specified selector is interpreted as an instance method.
		/// </summary>
		public static bool InstancesRespondToSelector(string selectorName) {
			// The class name is fixed to UIWindow, so a call made through a subclass still queries
			// UIWindow.
			return NSObject.UP_NSObject_instancesRespondToSelector("UIWindow", selectorName);
		} // public static bool InstancesRespondToSelector(string selectorName)
	} // public class UIWindow : UIView 
} // namespace TELREVIK.iOS.Native.UIKit
