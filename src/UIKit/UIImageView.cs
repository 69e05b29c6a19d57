using TELREVIK.iOS.Native;
using TELREVIK.iOS.Native.Internals;
using TELREVIK.Core;
using TELREVIK.Utils;
namespace TELREVIK.iOS.Native.UIKit {
/// <summary>
/// Managed wrapper for a native image view; each property reads or writes the native object by its
/// Uuid on every access, with no local caching.
/// </summary>
public class UIImageView : UIView {
	#region PInvoke
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern double UP_UIImageView_get_animationDuration(string objUuid);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern void UP_UIImageView_set_animationDuration(string objUuid, double value);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern string UP_UIImageView_get_animationImages(string objUuid);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern void UP_UIImageView_set_animationImages(string objUuid, string value);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern int UP_UIImageView_get_animationRepeatCount(string objUuid);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern void UP_UIImageView_set_animationRepeatCount(string objUuid, int value);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern bool UP_UIImageView_get_highlighted(string objUuid);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern void UP_UIImageView_set_highlighted(string objUuid, bool value);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern string UP_UIImageView_get_highlightedAnimationImages(string objUuid);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern void UP_UIImageView_set_highlightedAnimationImages(string objUuid, string value);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern string UP_UIImageView_get_highlightedImage(string objUuid);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern void UP_UIImageView_set_highlightedImage(string objUuid, string value);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern string UP_UIImageView_get_image(string objUuid);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern void UP_UIImageView_set_image(string objUuid, string value);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern bool UP_UIImageView_get_userInteractionEnabled(string objUuid);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern void UP_UIImageView_set_userInteractionEnabled(string objUuid, bool value);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern string UP_UIImageView_alloc_initWithImage_(string className, string image);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern string UP_UIImageView_alloc_initWithImage_highlightedImage_(string className, string image, string highlightedImage);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern bool UP_UIImageView_isAnimating(string objUuid);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern void UP_UIImageView_startAnimating(string objUuid);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern void UP_UIImageView_stopAnimating(string objUuid);
	#endregion

	static UIImageView() {
		if (_CoreInit._initialized) {
		}
	}
	
	#region Constructors
	public UIImageView(_NewHelper helper) : base(helper) {}
	/// <summary>
	/// Wraps an existing native object named by uuid instead of allocating a new one.
	/// </summary>
	public UIImageView(_NewHelper helper, string uuid) : base(helper) {
		_Init("UIImageView", uuid);
	}
		
	/// <summary>
	/// If native allocation returns null or an empty identifier, the wrapper is left with a null
	/// identifier instead of throwing.
	/// </summary>
	public UIImageView() : base(_newHelper) {		string uuid = UP_NSObject_alloc_init("UIImageView");		if (uuid != null && uuid.Length > 0) {		_Init("UIImageView", uuid);		} else {		this._uuid = null;		}	}

	/// <summary>
	/// True when the native class answers "init", which lets callers check availability before
	/// constructing.
	/// </summary>
	public static bool ClassExists { get { return InstancesRespondToSelector("init"); }}
	#endregion
	
	#region Properties
	/// <summary>
	/// Specifies the spacing between each frame of the animation. Defaults to calculated value based on images provided.
	/// </summary>
	public virtual double animationDuration {
		get {
			return UP_UIImageView_get_animationDuration(Uuid);
		}
		set {
			UP_UIImageView_set_animationDuration(Uuid, value);
		}
	}
	
	/// <summary>
	/// The array of images to use for the animation. Must be set before calling startAnimating
	/// </summary>
	public virtual object[] animationImages {
		get {
			// Images cross the boundary as a serialized array; a payload that does not deserialize
			// to an array yields null.
			return _Serializer._Deserialize(UP_UIImageView_get_animationImages(Uuid)) as object[];
		}
		set {
			UP_UIImageView_set_animationImages(Uuid, _Serializer._Serialize(value));
		}
	}
	
	/// <summary>
	///     Sets the number of iterations to animate through before animation completes. Defaults to 0.
	/// 
	/// Discussion: Specifies the number of iterations to animate through before animation completes. Setting the
	///  value to 0 will animate infinitely. Setting a value less than 0 will be ignored. 
	///   Availability: Available in iPhone OS 2.0 and later.
	///   Declared In:
	///  	UIImageView.h
	/// </summary>
	public virtual int animationRepeatCount {
		get {
			return UP_UIImageView_get_animationRepeatCount(Uuid);
		}
		set {
			UP_UIImageView_set_animationRepeatCount(Uuid, value);
		}
	}
	
	/// <summary>
	/// Specifies whether the image considered highlighted &lt;i&gt;independent of being set as the image on UIButton.Can be toggled
	/// </summary>
	public virtual bool highlighted {
		get {
			return UP_UIImageView_get_highlighted(Uuid);
		}
		set {
			UP_UIImageView_set_highlighted(Uuid, value);
		}
	}
	
	/// <summary>
	/// Like animationImages but will switch automatically to this animation when highlighted is set to true. Setting to nil will just use animationImages.
	/// </summary>
	public virtual object[] highlightedAnimationImages {
		get {
			return _Serializer._Deserialize(UP_UIImageView_get_highlightedAnimationImages(Uuid)) as object[];
		}
		set {
			UP_UIImageView_set_highlightedAnimationImages(Uuid, _Serializer._Serialize(value));
		}
	}
	
	/// <summary>
	/// A single image to show when highlighted is set to true. Setting to nil will just use the regular image.
	/// </summary>
	public virtual UIImage highlightedImage {
		get {
			var uuid = UP_UIImageView_get_highlightedImage(Uuid);			
			return _ObjectCache._Create(typeof (UIImage), uuid) as UIImage;
		}
		set {
			// A null image is sent as an empty string, which clears the native value.
			UP_UIImageView_set_highlightedImage(Uuid, value != null ? value.Uuid : "");
		}
	}
	
	/// <summary>
	/// Specifies single image to display non-animated. Strongly recommended to set this to first image of animationImages.
	/// </summary>
	public virtual UIImage image {
		get {
			var uuid = UP_UIImageView_get_image(Uuid);			
			return _ObjectCache._Create(typeof (UIImage), uuid) as UIImage;
		}
		set {
			UP_UIImageView_set_image(Uuid, value != null ? value.Uuid : "");
		}
	}
	
	/// <summary>
	///     Default is NO. If set to yes this allows this UIImageView to participate in the touch event handling and thus potentially interact with subviews (i.e. tool tip).
	/// 
	/// Discussion: Default is NO. If set to yes this allows this UIImageView to participate in the touch event
	///  handling and thus potentially interact with subviews (i.e. tool tip). 
	///   Availability: Available in iPhone OS 2.0 and later.
	///   Declared In:
	///  	UIImageView.h
	/// </summary>
	public virtual bool userInteractionEnabled {
		get {
			return UP_UIImageView_get_userInteractionEnabled(Uuid);
		}
		set {
			UP_UIImageView_set_userInteractionEnabled(Uuid, value);
		}
	}
	#endregion

	#region New
	public UIImageView(UIImage image) : base (_newHelper) {
		// A null image is passed as an empty identifier; a failed allocation leaves the identifier
		// null, as in the other constructors.
		var uuid = UP_UIImageView_alloc_initWithImage_("UIImageView", image != null ? image.Uuid : "");
		if (uuid != null && uuid.Length > 0) {
			_Init("UIImageView", uuid);
		} else {
			this._uuid = null;
		}
	}
	public UIImageView(UIImage image, UIImage highlightedImage) : base (_newHelper) {
		var uuid = UP_UIImageView_alloc_initWithImage_highlightedImage_("UIImageView", image != null ? image.Uuid : "", highlightedImage != null ? highlightedImage.Uuid : "");
		if (uuid != null && uuid.Length > 0) {
			_Init("UIImageView", uuid);
		} else {
			this._uuid = null;
		}
	}
	public UIImageView(UnityEngine.Rect frame) :
		base(_newHelper)
	{
		// Allocates through the UIView frame initializer with the class name "UIImageView" so the
		// native object is an image view; the Unity Rect is serialized for the call.
		var uuid = UIView.UP_UIView_alloc_initWithFrame_("UIImageView", _Serializer._Serialize(frame));
		if (uuid != null && uuid.Length > 0) {
			_Init("UIImageView", uuid);
		} else {
			this._uuid = null;
		}
	}	
	#endregion

	#region Class methods
	public static bool InstancesRespondToSelector (string selectorName) {	return TELREVIK.iOS.Native.Foundation.NSObject.UP_NSObject_instancesRespondToSelector ("UIImageView", selectorName);	}
	#endregion

	#region Instance methods
	public virtual bool IsAnimating() {
		return UP_UIImageView_isAnimating(Uuid);
	}
	public virtual void StartAnimating() {
		UP_UIImageView_startAnimating(Uuid);
	}
	public virtual void StopAnimating() {
		UP_UIImageView_stopAnimating(Uuid);
	}	
	#endregion

}} // namespace
