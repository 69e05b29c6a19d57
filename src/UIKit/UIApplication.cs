/*
 * Exposes the native application object to managed code by forwarding its properties and methods
 * to extern functions in the statically linked "__Internal" native code. Each wrapper holds a uuid
 * string that identifies its native counterpart, and instance calls pass Uuid first. Object
 * results come back as uuid strings that _ObjectCache._Create turns into managed wrappers. Array
 * results come back as serialized strings for _Serializer, and enums cross as int. The static
 * deviceRootViewController builds on keyWindow and windows to find a root view controller.
 */
using TELREVIK.iOS.Native.Internals;

namespace TELREVIK.iOS.Native.UIKit
{
	/*
		Native client interface for UIApplication.
	*/
	
	
	public class UIApplication : UIResponder
	{
		
		
		/// <summary>
		/// Shared application wrapper, filled lazily by deviceRootViewController; no other member
		/// here sets or reads it.
		/// </summary>
		private static UIApplication _app;
		
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern string
			UP_UIApplication_sharedApplication();
		
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern string
			UP_UIApplication_get_keyWindow(string objUuid);
			
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern int
			UP_UIApplication_get_applicationIconBadgeNumber(string objUuid);
			
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern void
			UP_UIApplication_set_applicationIconBadgeNumber(string objUuid, int value);
			
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern bool
			UP_UIApplication_get_networkActivityIndicatorVisible(string objUuid);
			
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern void
			UP_UIApplication_set_networkActivityIndicatorVisible(string objUuid, bool value);
			
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern string
			UP_UIApplication_get_windows(string objUuid);

		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern bool
			UP_UIApplication_get_statusBarHidden(string objUuid);
			
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern void
			UP_UIApplication_set_statusBarHidden(string objUuid, bool value);
			
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern int
			UP_UIApplication_get_statusBarStyle(string objUuid);
			
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern void
			UP_UIApplication_set_statusBarStyle(string objUuid, int value);
			
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern bool
			UP_UIApplication_canOpenURL_(string objUuid, string url);

		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern bool
			UP_UIApplication_openURL_(string objUuid, string url);
			
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern void
			UP_UIApplication_setStatusBarStyle_animated_(string objUuid, int statusBarStyle, bool animated);
			
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern void
			UP_UIApplication_setStatusBarHidden_withAnimation_(string objUuid, bool hidden, int animation);
		
	
	
	
		/// <summary>
		/// Reading _CoreInit._initialized makes the runtime run _CoreInit's type initialization
		/// before this class is used; the branch body is empty because only the read matters.
		/// </summary>
		static UIApplication()
		{
			//Make sure the native initialize code has gotten called.

			if (_CoreInit._initialized) {}
		}
		
		/// <summary>
		/// Hands the helper to the base and does no binding of its own; the two-argument form below
		/// binds an existing uuid through _Init.
		/// </summary>
		public UIApplication(_IosBaseClass._NewHelper helper):base(helper){}
		
		// Only for use by native wrapper code
		public UIApplication(_IosBaseClass._NewHelper helper, string uuid):base(helper)
		{
			// Call common initialization code
			_Init("UIApplication", uuid);
		}

		///Construct a UIApplication from a dynamically generated uuid.
		public UIApplication(): base(_IosBaseClass._newHelper)
		{
			// A null or empty uuid from the native alloc/init is treated as failure: _Init is
			// skipped and _uuid is left null, so the wrapper is unbound.
			string objUuid = _IosBaseClass.UP_NSObject_alloc_init("UIApplication");
			if (objUuid != null && objUuid.Length > 0)
			{
				// Call common initialization code
				_Init("UIApplication", objUuid);
			}
			else
			{
				_uuid = null;
			}
		}
		
		
		/*
			Convenience test to see if the native class is available on this
			platform.  You use for instance to enable UI widgets that
			control a feature only if the underlying class is really
			available.
		*/
		public new static bool ClassExists
		{
			// Probes for the "init" selector on instances of "UIApplication"; new hides the
			// inherited static ClassExists, so this class's name is the one probed.
			get { return InstancesRespondToSelector("init"); }
		}
		
		///Native property getter
		public virtual global::TELREVIK.iOS.Native.UIKit.UIWindow
			keyWindow
		{
			get {
				string objUuid = UP_UIApplication_get_keyWindow(Uuid);
				// The native uuid is mapped to a managed wrapper through the object cache; the as
				// cast gives null if that wrapper is not a UIWindow.
				return _ObjectCache._Create(typeof(UIWindow), objUuid) as UIWindow;
			}
		}
		
		///Native property getter
		public virtual int
			applicationIconBadgeNumber
		{
			get { return UP_UIApplication_get_applicationIconBadgeNumber(Uuid); }
			set { UP_UIApplication_set_applicationIconBadgeNumber(Uuid, value); }
		}
		
		///Native property getter
		public virtual bool
			networkActivityIndicatorVisible
		{
			get { return UP_UIApplication_get_networkActivityIndicatorVisible(Uuid); }
			set { UP_UIApplication_set_networkActivityIndicatorVisible(Uuid, value); }
		}

		///Native property getter
		public virtual object []
			windows
		{
			// The whole window list arrives as one serialized string; the as cast gives null
			// whenever the deserialized value is not an object array.
			get { return _Serializer._Deserialize(UP_UIApplication_get_windows(Uuid)) as object[]; }
		}

		///Native property getter
		public virtual bool
			statusBarHidden
		{
			get { return UP_UIApplication_get_statusBarHidden(Uuid); }
			set { UP_UIApplication_set_statusBarHidden(Uuid, value); }
		}

		///Native property getter
		public virtual global::TELREVIK.iOS.Native.UIKit.UIStatusBarStyle
			statusBarStyle
		{
			// The native int is cast straight to UIStatusBarStyle, so the enum values must match
			// the native ones; the setter casts back the same way.
			get {
				{ return (UIStatusBarStyle) UP_UIApplication_get_statusBarStyle(Uuid); }
			}
			set { UP_UIApplication_set_statusBarStyle(Uuid, (int) value); }
		}
		
		public static global::TELREVIK.iOS.Native.UIKit.UIViewController
			deviceRootViewController
		{
			get {
				// Fetches the shared application only on the first call and reuses the cached
				// wrapper afterwards.
				if (_app == null)
					_app = UIApplication.SharedApplication();
				
				// The key window is tried first; if there is none, or it has no root view
				// controller, the search falls through to the full window list.
				UIWindow win = _app.keyWindow;
				UIViewController root = null;

				if (win != null)
				{
					root = win.rootViewController;
					if (root != null)
						return root;
				}

				// Windows are checked in the order the native list returns them, and the first
				// non-null rootViewController wins. For example, with no key window and windows [A
				// with no root, B with root R], the result is R.
				foreach	(object obj in _app.windows)
				{
					root = (obj as UIWindow).rootViewController;
					if (root != null)
						return root;
				}

				return null;
			}
		}

		/// Equivalent to the native message:
		/// 	+ (BOOL)instancesRespondToSelector:
		public static bool InstancesRespondToSelector(string selectorName)
		{
			return TELREVIK.iOS.Native.Foundation.NSObject
				.UP_NSObject_instancesRespondToSelector("UIApplication", selectorName);
		}
		
		/// Equivalent to the native message:
		/// 	+ (UIApplication *)sharedApplication
		public static global::TELREVIK.iOS.Native.UIKit.UIApplication SharedApplication()
		{
			string objUuid = UP_UIApplication_sharedApplication();
			return _ObjectCache._Create(typeof(UIApplication), objUuid) as UIApplication;
		}

		/// Equivalent to the native message:
		/// 	- (BOOL)canOpenURL:
		public virtual bool CanOpenURL(global::TELREVIK.iOS.Native.Foundation.NSURL url)
		{
			// A null url is sent as an empty uuid string rather than null; OpenURL below does the
			// same.
			return UP_UIApplication_canOpenURL_(Uuid, url == null ? "" : url.Uuid);
		}

		/// Equivalent to the native message:
		/// 	- (BOOL)openURL:
		public virtual bool OpenURL(global::TELREVIK.iOS.Native.Foundation.NSURL url)
		{
			return UP_UIApplication_openURL_(Uuid, url == null ? "" : url.Uuid);
		}
		
		/// Equivalent to the native message:
		/// 	- (void)setStatusBarStyle:animated:
		public virtual void SetStatusBarStyle(global::TELREVIK.iOS.Native.UIKit.UIStatusBarStyle statusBarStyle, bool animated)
		{
			// Both enum arguments cross as int, matching the statusBarStyle property.
			UP_UIApplication_setStatusBarStyle_animated_(Uuid, (int) statusBarStyle, animated);
		}
			
		/// Equivalent to the native message:
		/// 	- (void)setStatusBarHidden:withAnimation:
		public virtual void SetStatusBarHidden(bool hidden, global::TELREVIK.iOS.Native.UIKit.UIStatusBarAnimation animation)
		{
			UP_UIApplication_setStatusBarHidden_withAnimation_(Uuid, hidden, (int) animation);
		}
		
		
	}
}
