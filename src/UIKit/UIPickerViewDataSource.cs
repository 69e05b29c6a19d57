/*
 * Defines the abstract base for managed picker data sources, whose two abstract answers are made
 * callable from native code. On _InitImplementedMethods it wraps each override in a Func,
 * registers it in _CallbackCache together with a static helper, and hands the resulting string to
 * the native object through a private set-only property. When native code calls back, the helper
 * receives the Func and an argument dictionary. It rebuilds the UIPickerView wrapper from its
 * Uuid, converts the component index, invokes the Func and serializes the int result back.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

using TELREVIK.Utils;

using TELREVIK.iOS.Native.Internals;
using TELREVIK.iOS.Native.Foundation;

namespace TELREVIK.iOS.Native.UIKit
{
  //NOTE: This class has been auto generated based on <https://developer.apple.com/library/prerelease/ios/documentation/UIKit/Reference/UIPickerViewDataSource_Protocol/index.html>
  public abstract class UIPickerViewDataSource : _IosBaseDelegate 
  {
    /// <summary>
    /// These fields hold the exact delegate instances that were given to _CallbackCache, keeping a
    /// reference to them from this object.
    /// </summary>
    private Func<UIPickerView, int> _numberOfComponentsInPickerView__handler_ref = null;
    private Func<UIPickerView, int, int> _pickerView_numberOfRowsInComponent__handler_ref = null;
    //NOTE: Abstract Methods
    public abstract int NumberOfComponentsIn(UIPickerView pickerView);
    public abstract int NumberOfRowsInComponent(UIPickerView pickerView, int component);
    
    //NOTE: Callbacks
    private static _CallbackCache.HelperDelegate _set__numberOfComponentsInPickerView__handler_value_callback = (Delegate _callbackGeneric, Dictionary<string, object> args) =>
    {
      var _callback = _callbackGeneric as Func<UIPickerView, int>;
      
      // The pickerView argument arrives as a Uuid string and is mapped to a managed wrapper
      // through the object cache.
      var pickerView = _ObjectCache._Create(typeof(UIPickerView), args["pickerView"] as string) as UIPickerView;
    
      
      var _callback_inv = _callback(pickerView); // INVOKE!!!
      
      return _Serializer._Serialize(_callback_inv);
    };
    
    private static _CallbackCache.HelperDelegate _set__pickerView_numberOfRowsInComponent__handler_value_callback = (Delegate _callbackGeneric, Dictionary<string, object> args) =>
    {
      var _callback = _callbackGeneric as Func<UIPickerView, int, int>;
      
      var pickerView = _ObjectCache._Create(typeof(UIPickerView), args["pickerView"] as string) as UIPickerView;
    
      
      // Convert.ChangeType accepts the component argument in whatever numeric type it was boxed
      // as; for example, a boxed long 2 or double 2.0 both become int 2, where a direct (int)
      // unboxing cast would throw.
      var component = (int) Convert.ChangeType(args["component"], typeof(int));
      var _callback_inv = _callback(pickerView, component); // INVOKE!!!
      
      // The int returned by the override is serialized, because every callback helper sends its
      // answer back to native code as a string.
      return _Serializer._Serialize(_callback_inv);
    };
    
    // NOTE: Native Imports /////////////////////////////////////////////////
    [DllImport("__Internal", EntryPoint = "UP_UIPickerViewDataSource_set__numberOfComponentsInPickerView__handler")]
    protected extern static void UP_UIPickerViewDataSource_set__numberOfComponentsInPickerView__handler(string objUuid, string value);
    [DllImport("__Internal", EntryPoint = "UP_UIPickerViewDataSource_set__pickerView_numberOfRowsInComponent__handler")]
    protected extern static void UP_UIPickerViewDataSource_set__pickerView_numberOfRowsInComponent__handler(string objUuid, string value);
    // NOTE: End Native Imports /////////////////////////////////////////////
    static UIPickerViewDataSource()
    {
      if (_CoreInit._initialized)
      {
      }
    }

    #region "Constructors"
    /// <summary>
    /// Names the native class "UP_UIPickerViewDataSource" for the base to set up, and subclasses
    /// such as the picker's nested helper use this constructor.
    /// </summary>
    public UIPickerViewDataSource() : base(_IosBaseClass._newHelper, "UP_UIPickerViewDataSource")
    {
    }
    
    /// <summary>
    /// Lets a derived type pass its own helper and native class name on to the base.
    /// </summary>
    protected UIPickerViewDataSource(_IosBaseClass._NewHelper helper, string className) : base(helper, className)
    {
    }
    #endregion
    //NOTE: End constructors
    
    //NOTE: Static Properties
    //NOTE: Instance Properties
    #region "Instance methods and properties"
    // NOTE: @property id<UIPickerViewDataSource>
    private Func<UIPickerView, int> _numberOfComponentsInPickerView__handler {
      set {
        // A non-null handler is registered with its static helper and owner, and the string the
        // cache returns is passed to native code; null clears the native handler by sending "".
        UP_UIPickerViewDataSource_set__numberOfComponentsInPickerView__handler(Uuid, (value != null ? _CallbackCache._Add(_set__numberOfComponentsInPickerView__handler_value_callback, value, this) : ""));
      }
    }
    
    // NOTE: @property id<UIPickerViewDataSource>
    private Func<UIPickerView, int, int> _pickerView_numberOfRowsInComponent__handler {
      set {
        // Registers the rows handler in the same way as the components handler above.
        UP_UIPickerViewDataSource_set__pickerView_numberOfRowsInComponent__handler(Uuid, (value != null ? _CallbackCache._Add(_set__pickerView_numberOfRowsInComponent__handler_value_callback, value, this) : ""));
      }
    }
    #endregion
    //NOTE: End Instance Properties
    
    //NOTE: Static Methods
    //NOTE: Instance Methods
    protected override void _InitImplementedMethods()
    {
      base._InitImplementedMethods();
      
      // Each override is first wrapped and stored in its _ref field, and that same delegate is
      // then assigned to the private setter, which registers it natively.
      _numberOfComponentsInPickerView__handler_ref = NumberOfComponentsIn;
      _numberOfComponentsInPickerView__handler = _numberOfComponentsInPickerView__handler_ref;
      _pickerView_numberOfRowsInComponent__handler_ref = NumberOfRowsInComponent;
      _pickerView_numberOfRowsInComponent__handler = _pickerView_numberOfRowsInComponent__handler_ref;
    }
    //NOTE: End Instance Methods
  } // NOTE: End of UIPickerViewDataSource
  
} // NOTE: End of TELREVIK.iOS.Native.UIKit
