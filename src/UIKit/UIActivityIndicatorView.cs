/*
 * Wraps a native UIActivityIndicatorView addressed by its Uuid string. Each property and method
 * forwards to an exported native function, passing enums as int, booleans directly and other
 * wrappers by their Uuid. Constructors either adopt an existing identifier or ask the native side
 * to allocate an object by plain init, by style, or by a frame serialized through _Serializer.
 */
using TELREVIK.iOS.Native.Foundation;
using System.Runtime.InteropServices;
using TELREVIK.iOS.Native.Internals;

namespace TELREVIK.iOS.Native.UIKit
{
	public class UIActivityIndicatorView : UIView
	{
		#region Native methods
		/// <summary>
		/// The style crosses as its int value; the getter casts the int back, so a number with no
		/// named member still yields a UIActivityIndicatorViewStyle.
		/// </summary>
		[DllImport ("__Internal")]
		protected static extern int UP_UIActivityIndicatorView_get_activityIndicatorViewStyle(string objUuid);
		[DllImport ("__Internal")]
		protected static extern void UP_UIActivityIndicatorView_set_activityIndicatorViewStyle(string objUuid, int value);
		
		/// <summary>
		/// The color travels as the native object's identifier, never as color components.
		/// </summary>
		[DllImport ("__Internal")]
		protected static extern string UP_UIActivityIndicatorView_get_color(string objUuid);
		[DllImport ("__Internal")]
		protected static extern void UP_UIActivityIndicatorView_set_color(string objUuid, string value);
		
		[DllImport ("__Internal")]
		protected static extern bool UP_UIActivityIndicatorView_get_hidesWhenStopped(string objUuid);
		[DllImport ("__Internal")]
		protected static extern void UP_UIActivityIndicatorView_set_hidesWhenStopped(string objUuid, bool value);

		/// <summary>
		/// Allocates with a style and returns the identifier that the style constructor checks.
		/// </summary>
		[DllImport ("__Internal")]
		protected static extern string UP_UIActivityIndicatorView_alloc_initWithActivityIndicatorStyle_(string className, int style);

		[DllImport ("__Internal")]
		protected static extern bool UP_UIActivityIndicatorView_isAnimating(string objUuid);
		[DllImport ("__Internal")]
		protected static extern void UP_UIActivityIndicatorView_startAnimating(string objUuid);
		[DllImport ("__Internal")]
		protected static extern void UP_UIActivityIndicatorView_stopAnimating(string objUuid);
		#endregion
		
		#region Instance constructors/destructors
		static UIActivityIndicatorView()
		{
			// touching _CoreInit makes its static initialization run first
			if (_CoreInit._initialized)
			{
			}
		}

		public UIActivityIndicatorView(_IosBaseClass._NewHelper helper) : base(helper)
		{
		}
		
		/// <summary>
		/// Adopts an existing native object by identifier; the class name passed to _Init is fixed,
		/// whatever the native object's class.
		/// </summary>
		public UIActivityIndicatorView(_IosBaseClass._NewHelper helper, string uuid) : base(helper)
		{
			_Init("UIActivityIndicatorView", uuid);
		}
		
		/// <summary>
		/// An empty or null identifier is treated as failure and leaves _uuid null; every
		/// allocating constructor here makes the same check.
		/// </summary>
		public UIActivityIndicatorView() : base(_newHelper)
		{
			string uuid = UP_NSObject_alloc_init("UIActivityIndicatorView");
			if (uuid != null && uuid.Length > 0)
				_Init("UIActivityIndicatorView", uuid);
			else
				_uuid = null;
		}
		#endregion

		#region Instance properties
		public static bool ClassExists
		{
			get
			{
				return InstancesRespondToSelector("init");
			}
		}

		public virtual UIActivityIndicatorViewStyle activityIndicatorViewStyle
		{
			get
			{
				return (UIActivityIndicatorViewStyle)UP_UIActivityIndicatorView_get_activityIndicatorViewStyle(Uuid);
			}
			set
			{
				UP_UIActivityIndicatorView_set_activityIndicatorViewStyle(Uuid, (int)value);
			}
		}
		
		public virtual UIColor color
		{
			get
			{
				// Turns the returned identifier into a UIColor through _ObjectCache; the as-cast
				// yields null if the created object is not a UIColor.
				string uuid = UP_UIActivityIndicatorView_get_color(Uuid);
				return _ObjectCache._Create(typeof(UIColor), uuid) as UIColor;
			}
			set
			{
				// Assigning null sends an empty identifier.
				UP_UIActivityIndicatorView_set_color(Uuid, value != null ? value.Uuid : "");
			}
		}
		
		public virtual bool hidesWhenStopped
		{
			get
			{
				return UP_UIActivityIndicatorView_get_hidesWhenStopped(Uuid);
			}
			set
			{
				UP_UIActivityIndicatorView_set_hidesWhenStopped(Uuid, value);
			}
		}
		#endregion

		#region Instance initializers
		public UIActivityIndicatorView(UIKit.UIActivityIndicatorViewStyle style) : base(_newHelper)
		{
			string uuid = UP_UIActivityIndicatorView_alloc_initWithActivityIndicatorStyle_("UIActivityIndicatorView", (int)style);
			if (uuid != null && uuid.Length > 0)
				_Init("UIActivityIndicatorView", uuid);
			else
				_uuid = null;
		}
		
		public UIActivityIndicatorView(UnityEngine.Rect frame) : base(_newHelper)
		{
			// The frame is sent as serialized JSON. For example, a Rect at (0,0) of 20 by 20
			// becomes {"type":"Rectangle","value":{"x":0,"y":0,"width":20,"height":20}}, passed to
			// UIView's initializer together with this class name.
			string uuid = UP_UIView_alloc_initWithFrame_("UIActivityIndicatorView", Internals._Serializer._Serialize(frame));
			if (uuid != null && uuid.Length > 0)
				_Init("UIActivityIndicatorView", uuid);
			else
				_uuid = null;
		}
		#endregion

		#region Class methods
		public static bool InstancesRespondToSelector(string selectorName)
		{
			return UP_NSObject_instancesRespondToSelector("UIActivityIndicatorView", selectorName);
		}
		#endregion

		#region Instance methods
		/// <summary>
		/// Each of these three calls acts on the native view directly; no animation state is kept
		/// on the managed side.
		/// </summary>
		public virtual bool IsAnimating()
		{
			return UP_UIActivityIndicatorView_isAnimating(Uuid);
		}
		
		public virtual void StartAnimating()
		{
			UP_UIActivityIndicatorView_startAnimating(Uuid);
		}
		
		public virtual void StopAnimating()
		{
			UP_UIActivityIndicatorView_stopAnimating(Uuid);
		}
		#endregion
	}
}
