/*
 * Wraps a native popover controller. Each property and method forwards to a P/Invoke function
 * keyed by this object's Uuid, passing other wrapped objects as their Uuid strings (an empty
 * string for null) and values such as sizes and rects through _Serializer. Besides accepting any
 * UIPopoverControllerDelegate, it offers a DidDismiss event and a shouldDismissHandler that share
 * one private _UIPopoverControllerDelegate. That delegate is created on first use, installed as
 * the native delegate, and forwards its two overrides to the stored handlers.
 */
namespace TELREVIK.iOS.Native.UIKit {
using System;

using TELREVIK.iOS.Native.Foundation;
using TELREVIK.iOS.Native.Internals;

public class UIPopoverController : NSObject {

/// <summary>
/// Occurs when did dismiss.
/// </summary>
public event EventHandler<EventArgs> DidDismiss {
    // Adding a handler creates the private delegate on first use and, if Delegate currently
    // reports a different object, installs the private one, replacing any delegate set earlier
    // through the Delegate property.
    add {
        if (_Delegate == null) { _Delegate = new _UIPopoverControllerDelegate(); }
        if (Delegate != _Delegate) { Delegate = _Delegate; }
        _Delegate._DidDismissHandlers += value;
    }
    // Removing only detaches the handler; the private delegate stays installed natively even when
    // no handlers remain.
    remove {
        if (_Delegate != null) { _Delegate._DidDismissHandlers -= value; }
    }
}

/// <summary>
/// Should the dismiss.
/// </summary>
public Func<UIPopoverController, bool> shouldDismissHandler {
    // Returns null until the event or this setter has created the private delegate.
    get {
        if (_Delegate == null) { return null; }
        return _Delegate._ShouldDismissHandler;
    }
    set {
        // Setting null still creates and attaches the private delegate, which then lets
        // ShouldDismiss answer true.
        if (_Delegate == null) { _Delegate = new _UIPopoverControllerDelegate(); }
        if (Delegate != _Delegate) { Delegate = _Delegate; }
        _Delegate._ShouldDismissHandler = value;
    }
}

/// <summary>
/// Shared by the DidDismiss event and shouldDismissHandler; null until one of them is first used.
/// </summary>
private _UIPopoverControllerDelegate _Delegate;

[System.Runtime.InteropServices.DllImport("__Internal")]
protected static extern string UP_UIPopoverController_get_contentViewController(string objUuid);

[System.Runtime.InteropServices.DllImport("__Internal")]
protected static extern void UP_UIPopoverController_set_contentViewController(string objUuid, string value);

[System.Runtime.InteropServices.DllImport("__Internal")]
protected static extern string UP_UIPopoverController_get_delegate(string objUuid);

[System.Runtime.InteropServices.DllImport("__Internal")]
protected static extern void UP_UIPopoverController_set_delegate(string objUuid, string value);

[System.Runtime.InteropServices.DllImport("__Internal")]
protected static extern string UP_UIPopoverController_get_passthroughViews(string objUuid);

[System.Runtime.InteropServices.DllImport("__Internal")]
protected static extern void UP_UIPopoverController_set_passthroughViews(string objUuid, string value);

[System.Runtime.InteropServices.DllImport("__Internal")]
protected static extern uint UP_UIPopoverController_get_popoverArrowDirection(string objUuid);

[System.Runtime.InteropServices.DllImport("__Internal")]
protected static extern string UP_UIPopoverController_get_popoverContentSize(string objUuid);

[System.Runtime.InteropServices.DllImport("__Internal")]
protected static extern void UP_UIPopoverController_set_popoverContentSize(string objUuid, string value);

[System.Runtime.InteropServices.DllImport("__Internal")]
protected static extern bool UP_UIPopoverController_get_popoverVisible(string objUuid);

[System.Runtime.InteropServices.DllImport("__Internal")]
protected static extern void UP_UIPopoverController_dismissPopoverAnimated_(string objUuid, bool animated);

[System.Runtime.InteropServices.DllImport("__Internal")]
protected static extern string UP_UIPopoverController_alloc_initWithContentViewController_(string className, string viewController);

[System.Runtime.InteropServices.DllImport("__Internal")]
protected static extern void UP_UIPopoverController_presentPopoverFromRect_inView_permittedArrowDirections_animated_(string objUuid, string rect, string view, uint arrowDirections, bool animated);

[System.Runtime.InteropServices.DllImport("__Internal")]
protected static extern void UP_UIPopoverController_setContentViewController_animated_(string objUuid, string viewController, bool animated);

[System.Runtime.InteropServices.DllImport("__Internal")]
protected static extern void UP_UIPopoverController_setPopoverContentSize_animated_(string objUuid, string size, bool animated);

/// <summary>
/// Reading _CoreInit._initialized makes sure _CoreInit is initialized before this class is used.
/// </summary>
static UIPopoverController() {
    if(_CoreInit._initialized) { }
}

public UIPopoverController(_IosBaseClass._NewHelper helper) : base(helper) { }
/// <summary>
/// Wraps an existing native object identified by uuid instead of allocating a new one.
/// </summary>
public UIPopoverController(_IosBaseClass._NewHelper helper, string uuid) : base(helper) { _Init("UIPopoverController", uuid); }

// ctor
public UIPopoverController() : base(_IosBaseClass._newHelper) {
    // If native allocation returns null or an empty string, the wrapper is left with a null _uuid
    // rather than being initialized.
    var uuid = _IosBaseClass.UP_NSObject_alloc_init("UIPopoverController");
    if(uuid != null && uuid.Length > 0) { _Init("UIPopoverController", uuid); }
    else { _uuid = null; }
}

public static bool ClassExists {
    // Reports whether instances respond to init, which serves as the test that the native class is
    // available.
    get { return InstancesRespondToSelector("init"); }
}

public virtual UIViewController contentViewController {
    get {
        string uuid = UP_UIPopoverController_get_contentViewController(Uuid);
        return _ObjectCache._Create(typeof(UIViewController), uuid) as UIViewController;
    }
    set { UP_UIPopoverController_set_contentViewController(Uuid, value != null ? value.Uuid : ""); }
}

public virtual UIPopoverControllerDelegate Delegate {
    get {
        // Reads the delegate back from native code on every access; the DidDismiss event and
        // shouldDismissHandler compare against this value.
        string uuid = UP_UIPopoverController_get_delegate(Uuid);
        return _ObjectCache._Create(typeof(UIPopoverControllerDelegate), uuid) as UIPopoverControllerDelegate;
    }
    set { UP_UIPopoverController_set_delegate(Uuid, value != null ? value.Uuid : ""); }
}

public virtual object[] passthroughViews {
    // The array is serialized and deserialized as a whole; the getter yields null if the
    // deserialized value is not an object array.
    get { return _Serializer._Deserialize(UP_UIPopoverController_get_passthroughViews(Uuid)) as object[]; }
    set { UP_UIPopoverController_set_passthroughViews(Uuid, _Serializer._Serialize(value)); }
}

public virtual UIPopoverArrowDirection popoverArrowDirection {
    get {
        // The native uint is cast straight to the enum, with no check that it matches a defined
        // member.
        return (UIPopoverArrowDirection) UP_UIPopoverController_get_popoverArrowDirection(Uuid);
    }
}

public virtual TELREVIK.Utils.Size popoverContentSize {
    get { return (TELREVIK.Utils.Size) _Serializer._Deserialize(UP_UIPopoverController_get_popoverContentSize(Uuid)); }
    set { UP_UIPopoverController_set_popoverContentSize(Uuid, _Serializer._Serialize(value)); }
}

public virtual bool popoverVisible {
    get { return UP_UIPopoverController_get_popoverVisible(Uuid); }
}

// ctor
public UIPopoverController(UIViewController viewController) : base(_IosBaseClass._newHelper) {
    var uuid = UP_UIPopoverController_alloc_initWithContentViewController_("UIPopoverController", viewController != null ? viewController.Uuid : "");
    if(uuid != null && uuid.Length > 0) { _Init("UIPopoverController", uuid); }
    else { _uuid = null; }
}

public static bool InstancesRespondToSelector(string selectorName) {
    return UP_NSObject_instancesRespondToSelector("UIPopoverController", selectorName);
}

public virtual void DismissPopover(bool animated) {
    UP_UIPopoverController_dismissPopoverAnimated_(Uuid, animated);
}

public virtual void PresentPopover(UnityEngine.Rect rect, UIView view, UIPopoverArrowDirection arrowDirections, bool animated) {
    // The rect is serialized to a string and the arrow-direction enum is passed as its underlying
    // uint value.
    UP_UIPopoverController_presentPopoverFromRect_inView_permittedArrowDirections_animated_(Uuid, _Serializer._Serialize(rect), view != null ? view.Uuid : "", (uint) arrowDirections, animated);
}

public virtual void SetContentViewController(UIViewController viewController, bool animated) {
    UP_UIPopoverController_setContentViewController_animated_(Uuid, viewController != null ? viewController.Uuid : "", animated);
}

public virtual void SetPopoverContentSize(TELREVIK.Utils.Size size, bool animated) {
    UP_UIPopoverController_setPopoverContentSize_animated_(Uuid, _Serializer._Serialize(size), animated);
}

/// <summary>
/// Because it overrides ShouldDismiss, the check in
/// UIPopoverControllerDelegate._InitImplementedMethods finds a declaring type other than the base
/// and registers it with native code; DidDismiss is registered regardless.
/// </summary>
internal class _UIPopoverControllerDelegate : UIPopoverControllerDelegate {
    internal EventHandler<EventArgs> _DidDismissHandlers;
    internal Func<UIPopoverController, bool> _ShouldDismissHandler;

    public override void DidDismiss(UIPopoverController popoverController) {
        // Subscribers get the popover controller as sender and EventArgs.Empty; with no
        // subscribers nothing happens.
        if (_DidDismissHandlers != null) { _DidDismissHandlers(popoverController, EventArgs.Empty); }
    }

    public override bool ShouldDismiss(UIPopoverController popoverController) {
        if (_ShouldDismissHandler != null) { return _ShouldDismissHandler(popoverController); }
        // With no handler, dismissal goes ahead, as in UIKit.
        return true;
    }
}

} // class UIPopoverController

} // namespace TELREVIK.iOS.Native.UIKit
