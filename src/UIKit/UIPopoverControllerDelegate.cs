/*
 * Base for C# popover controller delegates, registering their methods with a native delegate
 * object. DidDismiss is abstract and always registered; ShouldDismiss is registered, and its
 * selector sent as an optional, only when a subclass overrides it. Native calls arrive at the
 * static callbacks, which rebuild the UIPopoverController from its uuid. The dismiss notification
 * runs later on the main thread and returns null, while the should-dismiss query runs directly and
 * returns the serialized bool.
 */
namespace TELREVIK.iOS.Native.UIKit {

using System;
using System.Collections.Generic;

using TELREVIK.iOS.Native.Internals;

public abstract class UIPopoverControllerDelegate : _IosBaseDelegate {

private Action<UIPopoverController> _popoverControllerDidDismissPopover__handler_ref;
private Func<UIPopoverController, bool> _popoverControllerShouldDismissPopover__handler_ref;

[System.Runtime.InteropServices.DllImport("__Internal")]
protected static extern void UP_UIPopoverControllerDelegate_set__popoverControllerDidDismissPopover__handler(string objUuid, string value);

[System.Runtime.InteropServices.DllImport("__Internal")]
protected static extern void UP_UIPopoverControllerDelegate_set__popoverControllerShouldDismissPopover__handler(string objUuid, string value);

static UIPopoverControllerDelegate() {
    if(_CoreInit._initialized) { }
}

// ctor
public UIPopoverControllerDelegate() : base(_IosBaseClass._newHelper, "UP_UIPopoverControllerDelegate") {
}

protected UIPopoverControllerDelegate(_IosBaseClass._NewHelper helper, string className) : base(helper, className) {
}

/// <summary>
/// Write-only: a non-null delegate is cached with its static callback and this owner, and the
/// returned key is sent to native code; null sends an empty string.
/// </summary>
private Action<UIPopoverController> _popoverControllerDidDismissPopover__handler {
    set {
        UP_UIPopoverControllerDelegate_set__popoverControllerDidDismissPopover__handler(Uuid, value != null ? _CallbackCache._Add(_set__popoverControllerDidDismissPopover__handler_value_callback, value, this) : "");
    }
}

private Func<UIPopoverController, bool> _popoverControllerShouldDismissPopover__handler {
    set {
        UP_UIPopoverControllerDelegate_set__popoverControllerShouldDismissPopover__handler(Uuid, value != null ? _CallbackCache._Add(_set__popoverControllerShouldDismissPopover__handler_value_callback, value, this) : "");
    }
}

protected override void _InitImplementedMethods() {
    base._InitImplementedMethods();
    var baseType = typeof(UIPopoverControllerDelegate);
    var optionals = new List<string>();
    // DidDismiss is registered with no override check, since every concrete subclass must
    // implement it, and it is not added to optionals.
    _popoverControllerDidDismissPopover__handler_ref = DidDismiss;
    _popoverControllerDidDismissPopover__handler = _popoverControllerDidDismissPopover__handler_ref;

    if (new Func<UIPopoverController, bool>(ShouldDismiss).Method.DeclaringType != baseType) {
        _popoverControllerShouldDismissPopover__handler_ref = ShouldDismiss;
        _popoverControllerShouldDismissPopover__handler = _popoverControllerShouldDismissPopover__handler_ref;
        optionals.Add("popoverControllerShouldDismissPopover:");
    }

    if(optionals.Count > 0) {
        UP_ProtocolBase_add_optionals(Uuid, _Serializer._Serialize(optionals));
    }
}

// INSTANCE METHODS
public abstract void DidDismiss(UIPopoverController popoverController);

/// <summary>
/// This false is never sent to native code, because _InitImplementedMethods skips ShouldDismiss
/// unless a subclass overrides it.
/// </summary>
public virtual bool ShouldDismiss(UIPopoverController popoverController) {
    return false;
}

// CALLBACKS
private static object _set__popoverControllerDidDismissPopover__handler_value_callback(Delegate _callbackGeneric, Dictionary<string, object> args) {
    // The dismiss is only scheduled here; the native side receives null before the subclass method
    // runs.
    TELREVIK.Core.CoreXT.RunOnMainThread(() => {
        var callback = _callbackGeneric as Action<UIPopoverController>;
        var popoverController = _ObjectCache._Create(typeof(UIPopoverController), args["popoverController"] as string) as UIPopoverController;
        callback(popoverController);
    });
    return null;
}

private static object _set__popoverControllerShouldDismissPopover__handler_value_callback(Delegate _callbackGeneric, Dictionary<string, object> args) {
    var callback = _callbackGeneric as Func<UIPopoverController, bool>;
    var popoverController = _ObjectCache._Create(typeof(UIPopoverController), args["popoverController"] as string) as UIPopoverController;
    return _Serializer._Serialize(callback(popoverController));
}

} // class UIPopoverControllerDelegate

} // namespace TELREVIK.iOS.Native.UIKit
