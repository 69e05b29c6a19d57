/*
 * Bridges a text field's delegate protocol between native code and overridable C# methods. When
 * the base class runs _InitImplementedMethods, each virtual method that a subclass overrides is
 * bound into a delegate and kept in a _ref field. It is then registered through a write-only
 * property, which stores a static adapter in _CallbackCache and hands the returned key to a native
 * setter for this object's Uuid. The collected selector names go out together in one
 * UP_ProtocolBase_add_optionals call. When native code calls back, the matching adapter unpacks
 * the argument dictionary, rebuilds wrappers through _ObjectCache, invokes the override and
 * serializes any bool result.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using UnityEngine;
using TELREVIK.Core;
using TELREVIK.iOS.Native.Foundation;
using TELREVIK.iOS.Native.Internals;
 
namespace TELREVIK.iOS.Native.UIKit
{
    /// <summary>
    /// [TELREVIK additions -- Won't be in original CocoaTouch API documentation.]
    /// 
    /// The TELREVIK UITextFieldDelegate class is a drop-in replacement for
    /// the original CocoaTouch API, and can be subclassed like
    /// in Objective-C.
    /// 
    /// [Original CocoaTouch API documentation below.]
    /// 
    /// The methods of this protocol allow the delegate to manage editing in, and
    /// clearing of, a text field. (NSObject)
    /// </summary>
    public class UITextFieldDelegate : _IosBaseDelegate
    {
        #region Native Methods

        /// <summary>
        /// Each imported setter takes the delegate object's Uuid and a string value. That value is
        /// a _CallbackCache key when a handler is attached, or an empty string when the property is
        /// given null. Entry points resolve from __Internal, meaning code linked into the app
        /// binary itself.
        /// </summary>
        [DllImport("__Internal", EntryPoint = "UP_UITextFieldDelegate_set__textField_shouldChangeCharactersInRange_replacementString__handler")]
        protected static extern void UP_UITextFieldDelegate_set__textField_shouldChangeCharactersInRange_replacementString__handler(string objUuid, string value);
        
        [DllImport("__Internal", EntryPoint = "UP_UITextFieldDelegate_set__textFieldDidBeginEditing__handler")]
        protected static extern void UP_UITextFieldDelegate_set__textFieldDidBeginEditing__handler(string objUuid, string value);
        
        [DllImport("__Internal", EntryPoint = "UP_UITextFieldDelegate_set__textFieldDidEndEditing__handler")]
        protected static extern void UP_UITextFieldDelegate_set__textFieldDidEndEditing__handler(string objUuid, string value);
        
        [DllImport("__Internal", EntryPoint = "UP_UITextFieldDelegate_set__textFieldShouldBeginEditing__handler")]
        protected static extern void UP_UITextFieldDelegate_set__textFieldShouldBeginEditing__handler(string objUuid, string value);
        
        [DllImport("__Internal", EntryPoint = "UP_UITextFieldDelegate_set__textFieldShouldClear__handler")]
        protected static extern void UP_UITextFieldDelegate_set__textFieldShouldClear__handler(string objUuid, string value);
        
        [DllImport("__Internal", EntryPoint = "UP_UITextFieldDelegate_set__textFieldShouldEndEditing__handler")]
        protected static extern void UP_UITextFieldDelegate_set__textFieldShouldEndEditing__handler(string objUuid, string value);
        
        [DllImport("__Internal", EntryPoint = "UP_UITextFieldDelegate_set__textFieldShouldReturn__handler")]
        protected static extern void UP_UITextFieldDelegate_set__textFieldShouldReturn__handler(string objUuid, string value);
        
        #endregion
        #region Callbacks
        
        /// <summary>
        /// Adapter stored in _CallbackCache for the change-characters selector. It casts the stored
        /// delegate back to its Func type with as, so a mismatched delegate becomes null and the
        /// call below throws NullReferenceException. A missing "textField", "range" or "aString"
        /// key throws KeyNotFoundException from the dictionary indexer.
        /// </summary>
        private static object _set__textField_shouldChangeCharactersInRange_replacementString__handler_value_callback(System.Delegate _callbackGeneric, Dictionary<string, object> args) {
            System.Func<UITextField, NSRange, string, bool> _callback = _callbackGeneric as System.Func<UITextField, NSRange, string, bool>;
            // The "textField" entry is an id string; _ObjectCache turns it into a UITextField
            // wrapper, and as yields null if the created object is some other type.
            var textField = _ObjectCache._Create(typeof(UITextField), args["textField"] as string) as UITextField;
            // This is a direct cast, not as, so a deserialized value that is not an NSRange throws
            // InvalidCastException here instead of passing null on.
            var range = (NSRange)_Serializer._Deserialize(args["range"]);
            var aString = args["aString"] as string;
            
            // The bool answer is serialized and returned as this adapter's result.
            return _Serializer._Serialize(_callback(textField, range, aString));
        }
        

        /// <summary>
        /// Void-returning adapter. It hands the cast, the wrapper lookup and the call to
        /// CoreXT.RunOnMainThread, then returns null, because an Action has no value to send back.
        /// </summary>
        private static object _set__textFieldDidBeginEditing__handler_value_callback(System.Delegate _callbackGeneric, Dictionary<string, object> args) {

            CoreXT.RunOnMainThread(delegate {
            
            System.Action<UITextField> _callback = _callbackGeneric as System.Action<UITextField>;
            var textField = _ObjectCache._Create(typeof(UITextField), args["textField"] as string) as UITextField;
            
            _callback(textField);
            });
             
            return null;
        }
        

        /// <summary>
        /// Same shape as the begin-editing adapter, with its own cache entry, so the end-editing
        /// override also goes through CoreXT.RunOnMainThread and this method returns null.
        /// </summary>
        private static object _set__textFieldDidEndEditing__handler_value_callback(System.Delegate _callbackGeneric, Dictionary<string, object> args) {

            CoreXT.RunOnMainThread(delegate {
            
            System.Action<UITextField> _callback = _callbackGeneric as System.Action<UITextField>;
            var textField = _ObjectCache._Create(typeof(UITextField), args["textField"] as string) as UITextField;
            
            _callback(textField);
            });
             
            return null;
        }
        

        /// <summary>
        /// Shared shape of the four single-argument bool adapters: cast to Func&lt;UITextField,
        /// bool&gt;, wrap the "textField" id, call, then serialize the answer. Unlike the void
        /// adapters, they call the override directly, because its result is needed for the return
        /// value.
        /// </summary>
        private static object _set__textFieldShouldBeginEditing__handler_value_callback(System.Delegate _callbackGeneric, Dictionary<string, object> args) {
            System.Func<UITextField, bool> _callback = _callbackGeneric as System.Func<UITextField, bool>;
            var textField = _ObjectCache._Create(typeof(UITextField), args["textField"] as string) as UITextField;
            
            return _Serializer._Serialize(_callback(textField));
        }
        

        /// <summary>
        /// Same as the other bool adapters; only the registered selector differs, here the clear
        /// query.
        /// </summary>
        private static object _set__textFieldShouldClear__handler_value_callback(System.Delegate _callbackGeneric, Dictionary<string, object> args) {
            System.Func<UITextField, bool> _callback = _callbackGeneric as System.Func<UITextField, bool>;
            var textField = _ObjectCache._Create(typeof(UITextField), args["textField"] as string) as UITextField;
            
            return _Serializer._Serialize(_callback(textField));
        }
        

        /// <summary>
        /// Same bool adapter pattern, registered for the should-end-editing selector.
        /// </summary>
        private static object _set__textFieldShouldEndEditing__handler_value_callback(System.Delegate _callbackGeneric, Dictionary<string, object> args) {
            System.Func<UITextField, bool> _callback = _callbackGeneric as System.Func<UITextField, bool>;
            var textField = _ObjectCache._Create(typeof(UITextField), args["textField"] as string) as UITextField;
            
            return _Serializer._Serialize(_callback(textField));
        }
        

        /// <summary>
        /// Same bool adapter pattern, registered for the return-key selector.
        /// </summary>
        private static object _set__textFieldShouldReturn__handler_value_callback(System.Delegate _callbackGeneric, Dictionary<string, object> args) {
            System.Func<UITextField, bool> _callback = _callbackGeneric as System.Func<UITextField, bool>;
            var textField = _ObjectCache._Create(typeof(UITextField), args["textField"] as string) as UITextField;
            
            return _Serializer._Serialize(_callback(textField));
        }
        #endregion
        #region Properties
        
        /// <summary>
        /// Write-only bridge property. Assigning a delegate stores the static adapter, the delegate
        /// and this instance in _CallbackCache, then passes the returned key to the native setter
        /// for Uuid. _InitImplementedMethods assigns it only non-null delegates.
        /// </summary>
        private System.Func<UITextField, NSRange, string, bool> _textField_shouldChangeCharactersInRange_replacementString__handler {
            set {
                UP_UITextFieldDelegate_set__textField_shouldChangeCharactersInRange_replacementString__handler(Uuid, (value != null ? _CallbackCache._Add(_set__textField_shouldChangeCharactersInRange_replacementString__handler_value_callback, value, this) : ""));
            }
        }
        

        /// <summary>
        /// Holds the bound override on this instance. It is assigned just before the property
        /// setter, and both get the same delegate object.
        /// </summary>
        private System.Func<UITextField, NSRange, string, bool> _textField_shouldChangeCharactersInRange_replacementString__handler_ref;
        
        /// <summary>
        /// Same registration pattern for the did-begin-editing selector, using its void adapter.
        /// </summary>
        private System.Action<UITextField> _textFieldDidBeginEditing__handler {
            set {
                UP_UITextFieldDelegate_set__textFieldDidBeginEditing__handler(Uuid, (value != null ? _CallbackCache._Add(_set__textFieldDidBeginEditing__handler_value_callback, value, this) : ""));
            }
        }
        

        private System.Action<UITextField> _textFieldDidBeginEditing__handler_ref;
        
        /// <summary>
        /// Same registration pattern for the did-end-editing selector, using its void adapter.
        /// </summary>
        private System.Action<UITextField> _textFieldDidEndEditing__handler {
            set {
                UP_UITextFieldDelegate_set__textFieldDidEndEditing__handler(Uuid, (value != null ? _CallbackCache._Add(_set__textFieldDidEndEditing__handler_value_callback, value, this) : ""));
            }
        }
        

        private System.Action<UITextField> _textFieldDidEndEditing__handler_ref;
        
        /// <summary>
        /// Same registration pattern as the other bool-returning handlers, for
        /// should-begin-editing.
        /// </summary>
        private System.Func<UITextField, bool> _textFieldShouldBeginEditing__handler {
            set {
                UP_UITextFieldDelegate_set__textFieldShouldBeginEditing__handler(Uuid, (value != null ? _CallbackCache._Add(_set__textFieldShouldBeginEditing__handler_value_callback, value, this) : ""));
            }
        }
        

        private System.Func<UITextField, bool> _textFieldShouldBeginEditing__handler_ref;
        
        private System.Func<UITextField, bool> _textFieldShouldClear__handler {
            set {
                UP_UITextFieldDelegate_set__textFieldShouldClear__handler(Uuid, (value != null ? _CallbackCache._Add(_set__textFieldShouldClear__handler_value_callback, value, this) : ""));
            }
        }
        

        private System.Func<UITextField, bool> _textFieldShouldClear__handler_ref;
        
        private System.Func<UITextField, bool> _textFieldShouldEndEditing__handler {
            set {
                UP_UITextFieldDelegate_set__textFieldShouldEndEditing__handler(Uuid, (value != null ? _CallbackCache._Add(_set__textFieldShouldEndEditing__handler_value_callback, value, this) : ""));
            }
        }
        

        private System.Func<UITextField, bool> _textFieldShouldEndEditing__handler_ref;
        
        /// <summary>
        /// Same registration pattern, for the return-key selector.
        /// </summary>
        private System.Func<UITextField, bool> _textFieldShouldReturn__handler {
            set {
                UP_UITextFieldDelegate_set__textFieldShouldReturn__handler(Uuid, (value != null ? _CallbackCache._Add(_set__textFieldShouldReturn__handler_value_callback, value, this) : ""));
            }
        }
        

        private System.Func<UITextField, bool> _textFieldShouldReturn__handler_ref;
        #endregion
        /// <summary>
        /// The static constructor only reads _CoreInit._initialized, so the core's static setup runs first.
        /// </summary>
        static UITextFieldDelegate() {
            if (_CoreInit._initialized) {
            }
        }

        /// <summary>
        /// Passes the shared _newHelper and the native class name UP_UITextFieldDelegate to the
        /// base. Subclasses that chain here get that same class name; the protected overload lets
        /// them pass another.
        /// </summary>
        public UITextFieldDelegate() : base(_IosBaseClass._newHelper, "UP_UITextFieldDelegate") {
        }

        
        protected UITextFieldDelegate(_IosBaseClass._NewHelper helper, string className) : base(helper, className) {
        }
        
        /// <summary>
        /// Runs the base registration first, then checks each of the seven virtual methods for an
        /// override and registers only those. Example: a subclass overriding DidEndEditing and
        /// ShouldReturn ends with two handlers set, and methods holding "textFieldDidEndEditing:"
        /// then "textFieldShouldReturn:".
        /// </summary>
        protected override void _InitImplementedMethods() {
            base._InitImplementedMethods();

            var @class = typeof(UITextFieldDelegate);
            var methods = new List<string>();
            
            // A delegate built from a virtual method binds to the most derived override, so
            // Method.DeclaringType equals UITextFieldDelegate only when no subclass overrides it.
            // An override in an intermediate subclass also counts, since its declaring type still
            // differs.
            if (new System.Func<UITextField, NSRange, string, bool>(ShouldChangeCharactersIn).Method.DeclaringType != @class) {
                // The _ref field is filled before the property assignment, and the same object is
                // registered, so the field and the cache entry refer to one delegate.
                _textField_shouldChangeCharactersInRange_replacementString__handler_ref =  new System.Func<UITextField, NSRange, string, bool>(ShouldChangeCharactersIn);
                _textField_shouldChangeCharactersInRange_replacementString__handler = _textField_shouldChangeCharactersInRange_replacementString__handler_ref;
                // The Objective-C selector string has one colon per argument, so this
                // three-argument method ends in three.
                methods.Add("textField:shouldChangeCharactersInRange:replacementString:");
            }
            
            if (new System.Action<UITextField>(DidBeginEditing).Method.DeclaringType != @class) {
                _textFieldDidBeginEditing__handler_ref =  new System.Action<UITextField>(DidBeginEditing);
                _textFieldDidBeginEditing__handler = _textFieldDidBeginEditing__handler_ref;
                methods.Add("textFieldDidBeginEditing:");
            }
            
            if (new System.Action<UITextField>(DidEndEditing).Method.DeclaringType != @class) {
                _textFieldDidEndEditing__handler_ref =  new System.Action<UITextField>(DidEndEditing);
                _textFieldDidEndEditing__handler = _textFieldDidEndEditing__handler_ref;
                methods.Add("textFieldDidEndEditing:");
            }
            
            if (new System.Func<UITextField, bool>(ShouldBeginEditing).Method.DeclaringType != @class) {
                _textFieldShouldBeginEditing__handler_ref =  new System.Func<UITextField, bool>(ShouldBeginEditing);
                _textFieldShouldBeginEditing__handler = _textFieldShouldBeginEditing__handler_ref;
                methods.Add("textFieldShouldBeginEditing:");
            }
            
            if (new System.Func<UITextField, bool>(ShouldClear).Method.DeclaringType != @class) {
                _textFieldShouldClear__handler_ref =  new System.Func<UITextField, bool>(ShouldClear);
                _textFieldShouldClear__handler = _textFieldShouldClear__handler_ref;
                methods.Add("textFieldShouldClear:");
            }
            
            if (new System.Func<UITextField, bool>(ShouldEndEditing).Method.DeclaringType != @class) {
                _textFieldShouldEndEditing__handler_ref =  new System.Func<UITextField, bool>(ShouldEndEditing);
                _textFieldShouldEndEditing__handler = _textFieldShouldEndEditing__handler_ref;
                methods.Add("textFieldShouldEndEditing:");
            }
            
            if (new System.Func<UITextField, bool>(ShouldReturn).Method.DeclaringType != @class) {
                _textFieldShouldReturn__handler_ref =  new System.Func<UITextField, bool>(ShouldReturn);
                _textFieldShouldReturn__handler = _textFieldShouldReturn__handler_ref;
                methods.Add("textFieldShouldReturn:");
            }
            
            // Nothing is sent when no method is overridden. Otherwise the whole list is serialized
            // once and passed with this object's Uuid.
            if (methods.Count > 0) {
                UP_ProtocolBase_add_optionals(Uuid, _Serializer._Serialize(methods));            
            }
        }
        
        /// <summary>
        /// Asks the delegate if the specified text should be changed.
        /// 
        /// [Applies to iOS 2.0 and later. -- CocoaTouch API return type 'BOOL']
        /// </summary>
        public virtual bool ShouldChangeCharactersIn(UITextField textField, NSRange range, string aString) {
            // Without an override this method is never registered, so the bridge does not reach
            // this body; false is what a direct C# call returns.
            return false;
        }
        
        /// <summary>
        /// Tells the delegate that editing began for the specified text field.
        /// 
        /// [Applies to iOS 2.0 and later. -- CocoaTouch API return type 'void']
        /// </summary>
        public virtual void DidBeginEditing(UITextField textField) {
            
        }
        
        /// <summary>
        /// Tells the delegate that editing stopped for the specified text field.
        /// 
        /// [Applies to iOS 2.0 and later. -- CocoaTouch API return type 'void']
        /// </summary>
        public virtual void DidEndEditing(UITextField textField) {
            
        }
        
        /// <summary>
        /// Asks the delegate if editing should begin in the specified text field.
        /// 
        /// [Applies to iOS 2.0 and later. -- CocoaTouch API return type 'BOOL']
        /// </summary>
        public virtual bool ShouldBeginEditing(UITextField textField) {
            // As with the other defaults, false reaches only direct C# callers, because
            // unregistered methods are not bridged.
            return false;
        }
        
        /// <summary>
        /// Asks the delegate if the text field’s current contents should be removed.
        /// 
        /// [Applies to iOS 2.0 and later. -- CocoaTouch API return type 'BOOL']
        /// </summary>
        public virtual bool ShouldClear(UITextField textField) {
            // Default for direct calls only; the clear query is registered only when a subclass
            // overrides it.
            return false;
        }
        
        /// <summary>
        /// Asks the delegate if editing should stop in the specified text field.
        /// 
        /// [Applies to iOS 2.0 and later. -- CocoaTouch API return type 'BOOL']
        /// </summary>
        public virtual bool ShouldEndEditing(UITextField textField) {
            // Default for direct calls only; registration depends on an override.
            return false;
        }
        
        /// <summary>
        /// Asks the delegate if the text field should process the pressing of the return button.
        /// 
        /// [Applies to iOS 2.0 and later. -- CocoaTouch API return type 'BOOL']
        /// </summary>
        public virtual bool ShouldReturn(UITextField textField) {
            // Default for direct calls only; an override is what registers textFieldShouldReturn:.
            return false;
        }
    }
}
