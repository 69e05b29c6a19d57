/*
 * Connects a native image picker delegate to managed code. A subclass overrides
 * DidFinishPickingMediaWithInfo or DidCancel, and _InitImplementedMethods finds which of them are
 * overridden. It registers each overridden method as a callback and then sends the matching
 * selector names to the native object. When the native side calls back, the static callback
 * methods rebuild the arguments and invoke the stored delegate on the main thread.
 */
using System;
using TELREVIK.iOS.Native;
using TELREVIK.iOS.Native.Internals;
using TELREVIK.Core;
using System.Collections.Generic;
namespace TELREVIK.iOS.Native.UIKit {
public class UIImagePickerControllerDelegate : _IosBaseDelegate {	
	/// <summary>
	/// Holds the delegate that was registered for the finish callback, and stays null when
	/// DidFinishPickingMediaWithInfo is not overridden.
	/// </summary>
	private Action<UIImagePickerController, Dictionary<object, object>> _imagePickerController_didFinishPickingMediaWithInfo__handler_ref;
	private Action<UIImagePickerController> _imagePickerControllerDidCancel__handler_ref;
	#region PInvoke
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern void UP_UIImagePickerControllerDelegate_set__imagePickerController_didFinishPickingMediaWithInfo__handler(string objUuid, string value);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern void UP_UIImagePickerControllerDelegate_set__imagePickerControllerDidCancel__handler(string objUuid, string value);
	#endregion

	static UIImagePickerControllerDelegate() {
		if (_CoreInit._initialized) {
		}
	}
	
	#region Constructors
	public UIImagePickerControllerDelegate() : base(_newHelper, "UP_UIImagePickerControllerDelegate") {
	}
	
	/// <summary>
	/// Lets a subclass pass its own native class name to the base instead of the default one.
	/// </summary>
	protected UIImagePickerControllerDelegate(_NewHelper helper, string className) : base(helper, className) {}
	#endregion	
	
	#region Properties
	/// <summary>
	/// Write-only property that sends the string from _CallbackCache._Add as the handler; a null
	/// value sends an empty string instead.
	/// </summary>
	private Action<UIImagePickerController, Dictionary<object, object>> _imagePickerController_didFinishPickingMediaWithInfo__handler { set {
		UP_UIImagePickerControllerDelegate_set__imagePickerController_didFinishPickingMediaWithInfo__handler(Uuid, value != null ? _CallbackCache._Add (_set__imagePickerController_didFinishPickingMediaWithInfo__handler_value_callback, value, this) : "");
	}}
	private Action<UIImagePickerController> _imagePickerControllerDidCancel__handler { set {
		UP_UIImagePickerControllerDelegate_set__imagePickerControllerDidCancel__handler(Uuid, value != null ? _CallbackCache._Add (_set__imagePickerControllerDidCancel__handler_value_callback, value, this) : "");
	}}
	#endregion

	

	#region Implemented methods

	protected override void _InitImplementedMethods()
	{
		// Don't forget to add the base implementation, if it exists.
		// This is critical:
		base._InitImplementedMethods();

		Type _type = typeof(UIImagePickerControllerDelegate);
		List<string> optionalMethods = new List<string>();
				// A method group on a virtual method binds to the most-derived override, so
				// DeclaringType differs from this class only when a subclass overrides the method.
				// For example, a subclass that overrides only DidCancel adds just
				// "imagePickerControllerDidCancel:".
				if (new Action<UIImagePickerController, Dictionary<object, object>>(DidFinishPickingMediaWithInfo).Method.DeclaringType != _type) {
			_imagePickerController_didFinishPickingMediaWithInfo__handler_ref = DidFinishPickingMediaWithInfo;
			_imagePickerController_didFinishPickingMediaWithInfo__handler = _imagePickerController_didFinishPickingMediaWithInfo__handler_ref;
			optionalMethods.Add("imagePickerController:didFinishPickingMediaWithInfo:");
		}
		if (new Action<UIImagePickerController>(DidCancel).Method.DeclaringType != _type) {
			_imagePickerControllerDidCancel__handler_ref = DidCancel;
			_imagePickerControllerDidCancel__handler = _imagePickerControllerDidCancel__handler_ref;
			optionalMethods.Add("imagePickerControllerDidCancel:");
		}
		// Sends nothing when no delegate method is overridden.
		if (optionalMethods.Count > 0) UP_ProtocolBase_add_optionals(Uuid, 
			_Serializer._Serialize(optionalMethods));
	}
	#endregion
	#region Delegate methods
	
	public virtual void DidFinishPickingMediaWithInfo(UIImagePickerController picker, Dictionary<object, object> info) {}
	public virtual void DidCancel(UIImagePickerController picker) {}
	
	#endregion

	#region handler callbacks

	

	/// <summary>
	/// Reads args["picker"] as a uuid string and args["info"] as serialized data. Because both
	/// casts use "as", a value of another shape becomes null instead of throwing.
	/// </summary>
	private static object _set__imagePickerController_didFinishPickingMediaWithInfo__handler_value_callback(Delegate _callbackGeneric,
					Dictionary<string, object> args
				){
		CoreXT.RunOnMainThread (() => {
			var _callback = _callbackGeneric as Action<UIImagePickerController, Dictionary<object, object>>;
// Wraps the picker's uuid in a UIImagePickerController through the object cache.
var _arg0 = _ObjectCache._Create(typeof(UIImagePickerController), args["picker"] as string) as UIImagePickerController;
var _arg1 = _Serializer._Deserialize(args["info"]) as Dictionary<object, object>;
_callback(_arg0, _arg1);
		});
		// The native caller always receives null, because both handlers return void.
		return null;
	}

	private static object _set__imagePickerControllerDidCancel__handler_value_callback(Delegate _callbackGeneric,
					Dictionary<string, object> args
				){
		CoreXT.RunOnMainThread (() => {
			var _callback = _callbackGeneric as Action<UIImagePickerController>;
var _arg0 = _ObjectCache._Create(typeof(UIImagePickerController), args["picker"] as string) as UIImagePickerController;
_callback(_arg0);
		});
		return null;
	}
	#endregion
}} // namespace
