/*
 * Lets C# code act as a native picker view delegate. In _InitImplementedMethods, each of the five
 * virtual methods that a subclass overrides is bound as a delegate and kept in its _ref field. It
 * is then handed to a write-only property that registers a static callback through _CallbackCache
 * and passes the returned key to native code. The selector names of all registered methods go to
 * native code together in one optionals call. When native code calls back, the matching static
 * callback rebuilds typed arguments from the args dictionary, invokes the bound method and
 * serializes any return value.
 */
namespace TELREVIK.iOS.Native.UIKit {

using System;
using System.Collections.Generic;

using TELREVIK.iOS.Native.Internals;

public class UIPickerViewDelegate : _IosBaseDelegate {

/// <summary>
/// Each _ref field holds the bound delegate for one method on this instance; it is set only when
/// that method is overridden and stays null otherwise.
/// </summary>
private Action<UIPickerView, int, int> _pickerView_didSelectRow_inComponent__handler_ref;
private Func<UIPickerView, int, float> _pickerView_rowHeightForComponent__handler_ref;
private Func<UIPickerView, int, int, string> _pickerView_titleForRow_forComponent__handler_ref;
private Func<UIPickerView, int, int, UIView, UIView> _pickerView_viewForRow_forComponent_reusingView__handler_ref;
private Func<UIPickerView, int, float> _pickerView_widthForComponent__handler_ref;

[System.Runtime.InteropServices.DllImport("__Internal")]
protected static extern void UP_UIPickerViewDelegate_set__pickerView_didSelectRow_inComponent__handler(string objUuid, string value);

[System.Runtime.InteropServices.DllImport("__Internal")]
protected static extern void UP_UIPickerViewDelegate_set__pickerView_rowHeightForComponent__handler(string objUuid, string value);

[System.Runtime.InteropServices.DllImport("__Internal")]
protected static extern void UP_UIPickerViewDelegate_set__pickerView_titleForRow_forComponent__handler(string objUuid, string value);

[System.Runtime.InteropServices.DllImport("__Internal")]
protected static extern void UP_UIPickerViewDelegate_set__pickerView_viewForRow_forComponent_reusingView__handler(string objUuid, string value);

[System.Runtime.InteropServices.DllImport("__Internal")]
protected static extern void UP_UIPickerViewDelegate_set__pickerView_widthForComponent__handler(string objUuid, string value);

/// <summary>
/// Reading _CoreInit._initialized makes sure _CoreInit's type initialization has run before this
/// class is used; the empty block does nothing else.
/// </summary>
static UIPickerViewDelegate() {
    if(_CoreInit._initialized) { }
}

// ctor
public UIPickerViewDelegate() : base(_IosBaseClass._newHelper, "UP_UIPickerViewDelegate") {
}

/// <summary>
/// Lets a subclass pass its own helper and native class name to the base instead of
/// UP_UIPickerViewDelegate.
/// </summary>
protected UIPickerViewDelegate(_IosBaseClass._NewHelper helper, string className) : base(helper, className) {
}

/// <summary>
/// Write-only: a non-null delegate is stored in _CallbackCache together with the static callback
/// and this owner, and the returned key goes to native code; null sends an empty string instead.
/// The four properties below follow the same pattern.
/// </summary>
private Action<UIPickerView, int, int> _pickerView_didSelectRow_inComponent__handler {
    set {
        UP_UIPickerViewDelegate_set__pickerView_didSelectRow_inComponent__handler(Uuid, value != null ? _CallbackCache._Add(_set__pickerView_didSelectRow_inComponent__handler_value_callback, value, this) : "");
    }
}

private Func<UIPickerView, int, float> _pickerView_rowHeightForComponent__handler {
    set {
        UP_UIPickerViewDelegate_set__pickerView_rowHeightForComponent__handler(Uuid, value != null ? _CallbackCache._Add(_set__pickerView_rowHeightForComponent__handler_value_callback, value, this) : "");
    }
}

private Func<UIPickerView, int, int, string> _pickerView_titleForRow_forComponent__handler {
    set {
        UP_UIPickerViewDelegate_set__pickerView_titleForRow_forComponent__handler(Uuid, value != null ? _CallbackCache._Add(_set__pickerView_titleForRow_forComponent__handler_value_callback, value, this) : "");
    }
}

private Func<UIPickerView, int, int, UIView, UIView> _pickerView_viewForRow_forComponent_reusingView__handler {
    set {
        UP_UIPickerViewDelegate_set__pickerView_viewForRow_forComponent_reusingView__handler(Uuid, value != null ? _CallbackCache._Add(_set__pickerView_viewForRow_forComponent_reusingView__handler_value_callback, value, this) : "");
    }
}

private Func<UIPickerView, int, float> _pickerView_widthForComponent__handler {
    set {
        UP_UIPickerViewDelegate_set__pickerView_widthForComponent__handler(Uuid, value != null ? _CallbackCache._Add(_set__pickerView_widthForComponent__handler_value_callback, value, this) : "");
    }
}

/// <summary>
/// Runs the base registration first, then registers only overridden methods by checking the
/// declaring type of each bound method. For a subclass Foo that overrides TitleForRow, the bound
/// delegate's Method.DeclaringType is Foo, not UIPickerViewDelegate, so it is registered; if Foo
/// leaves it alone, DeclaringType is UIPickerViewDelegate and the step is skipped.
/// </summary>
protected override void _InitImplementedMethods() {
    base._InitImplementedMethods();
    var baseType = typeof(UIPickerViewDelegate);
    var optionals = new List<string>();
    if (new Action<UIPickerView, int, int>(DidSelectRow).Method.DeclaringType != baseType) {
        // The delegate is stored in its field before it is passed to the setter, so the field and
        // the native registration refer to the same bound method.
        _pickerView_didSelectRow_inComponent__handler_ref = DidSelectRow;
        _pickerView_didSelectRow_inComponent__handler = _pickerView_didSelectRow_inComponent__handler_ref;
        optionals.Add("pickerView:didSelectRow:inComponent:");
    }

    if (new Func<UIPickerView, int, float>(RowHeightForComponent).Method.DeclaringType != baseType) {
        _pickerView_rowHeightForComponent__handler_ref = RowHeightForComponent;
        _pickerView_rowHeightForComponent__handler = _pickerView_rowHeightForComponent__handler_ref;
        optionals.Add("pickerView:rowHeightForComponent:");
    }

    if (new Func<UIPickerView, int, int, string>(TitleForRow).Method.DeclaringType != baseType) {
        _pickerView_titleForRow_forComponent__handler_ref = TitleForRow;
        _pickerView_titleForRow_forComponent__handler = _pickerView_titleForRow_forComponent__handler_ref;
        optionals.Add("pickerView:titleForRow:forComponent:");
    }

    if (new Func<UIPickerView, int, int, UIView, UIView>(ViewForRow).Method.DeclaringType != baseType) {
        _pickerView_viewForRow_forComponent_reusingView__handler_ref = ViewForRow;
        _pickerView_viewForRow_forComponent_reusingView__handler = _pickerView_viewForRow_forComponent_reusingView__handler_ref;
        optionals.Add("pickerView:viewForRow:forComponent:reusingView:");
    }

    if (new Func<UIPickerView, int, float>(WidthForComponent).Method.DeclaringType != baseType) {
        _pickerView_widthForComponent__handler_ref = WidthForComponent;
        _pickerView_widthForComponent__handler = _pickerView_widthForComponent__handler_ref;
        optionals.Add("pickerView:widthForComponent:");
    }

    // Optional selectors go to native code in one call, and only when at least one was registered;
    // with no overrides the native object gets none.
    if(optionals.Count > 0) {
        UP_ProtocolBase_add_optionals(Uuid, _Serializer._Serialize(optionals));
    }
}

// INSTANCE METHODS
public virtual void DidSelectRow(UIPickerView pickerView, int row, int component) {
}

/// <summary>
/// These defaults are never registered by _InitImplementedMethods, so native code does not receive
/// the 0f or null they return; a subclass must override a method to supply a value.
/// </summary>
public virtual float RowHeightForComponent(UIPickerView pickerView, int component) {
    return 0f;
}

public virtual string TitleForRow(UIPickerView pickerView, int row, int component) {
    return null;
}

public virtual UIView ViewForRow(UIPickerView pickerView, int row, int component, UIView view) {
    return null;
}

public virtual float WidthForComponent(UIPickerView pickerView, int component) {
    return 0f;
}

// CALLBACKS
private static object _set__pickerView_didSelectRow_inComponent__handler_value_callback(Delegate _callbackGeneric, Dictionary<string, object> args) {
    // Selection is handed to CoreXT.RunOnMainThread and this method returns null at once, so
    // native code gets no result and the override runs later on the main thread; argument parsing
    // also happens inside that later run.
    TELREVIK.Core.CoreXT.RunOnMainThread(() => {
        var callback = _callbackGeneric as Action<UIPickerView, int, int>;
        var pickerView = _ObjectCache._Create(typeof(UIPickerView), args["pickerView"] as string) as UIPickerView;
        // Convert.ChangeType turns whatever numeric type the dictionary holds into int; a value
        // outside the int range throws OverflowException, and a missing key throws
        // KeyNotFoundException.
        int row = (int) Convert.ChangeType(args["row"], typeof(int));
        int component = (int) Convert.ChangeType(args["component"], typeof(int));
        callback(pickerView, row, component);
    });
    return null;
}

/// <summary>
/// Unlike selection, the query callbacks run the override directly on the thread that invokes them
/// and return its serialized result.
/// </summary>
private static object _set__pickerView_rowHeightForComponent__handler_value_callback(Delegate _callbackGeneric, Dictionary<string, object> args) {
    var callback = _callbackGeneric as Func<UIPickerView, int, float>;
    var pickerView = _ObjectCache._Create(typeof(UIPickerView), args["pickerView"] as string) as UIPickerView;
    int component = (int) Convert.ChangeType(args["component"], typeof(int));
    return _Serializer._Serialize(callback(pickerView, component));
}

private static object _set__pickerView_titleForRow_forComponent__handler_value_callback(Delegate _callbackGeneric, Dictionary<string, object> args) {
    var callback = _callbackGeneric as Func<UIPickerView, int, int, string>;
    var pickerView = _ObjectCache._Create(typeof(UIPickerView), args["pickerView"] as string) as UIPickerView;
    int row = (int) Convert.ChangeType(args["row"], typeof(int));
    int component = (int) Convert.ChangeType(args["component"], typeof(int));
    return _Serializer._Serialize(callback(pickerView, row, component));
}

private static object _set__pickerView_viewForRow_forComponent_reusingView__handler_value_callback(Delegate _callbackGeneric, Dictionary<string, object> args) {
    var callback = _callbackGeneric as Func<UIPickerView, int, int, UIView, UIView>;
    var pickerView = _ObjectCache._Create(typeof(UIPickerView), args["pickerView"] as string) as UIPickerView;
    int row = (int) Convert.ChangeType(args["row"], typeof(int));
    int component = (int) Convert.ChangeType(args["component"], typeof(int));
    // The reusable view also arrives as a uuid string and is rebuilt as a UIView before being
    // passed as the fourth argument.
    var uiview = _ObjectCache._Create(typeof(UIView), args["view"] as string) as UIView;
    return _Serializer._Serialize(callback(pickerView, row, component, uiview));
}

private static object _set__pickerView_widthForComponent__handler_value_callback(Delegate _callbackGeneric, Dictionary<string, object> args) {
    var callback = _callbackGeneric as Func<UIPickerView, int, float>;
    var pickerView = _ObjectCache._Create(typeof(UIPickerView), args["pickerView"] as string) as UIPickerView;
    int component = (int) Convert.ChangeType(args["component"], typeof(int));
    return _Serializer._Serialize(callback(pickerView, component));
}

} // class UIPickerViewDelegate

} // namespace TELREVIK.iOS.Native.UIKit
