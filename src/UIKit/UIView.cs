/*
 * Wraps a native view, identified by its Uuid string, behind C# properties and methods that each
 * call one statically linked native function. Plain numbers and flags cross as they are, and enums
 * are cast to and from their integer types. Rect and Vector2 values travel as strings through
 * _Serializer, while views, colors, windows and layers come back as id strings that _ObjectCache
 * turns into wrappers. Constructors either wrap an existing id or allocate a new native view; when
 * allocation returns nothing, they leave the id null. No property value is stored in this class,
 * so every read goes back to native code.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;
using TELREVIK.Core;
using TELREVIK.iOS.Native.QuartzCore;
using TELREVIK.iOS.Native.Foundation;
using TELREVIK.iOS.Native.Internals;
 
namespace TELREVIK.iOS.Native.UIKit
{
    /// <summary>
    /// [TELREVIK additions -- Won't be in original CocoaTouch API documentation.]
    /// 
    /// The TELREVIK UIView class is a drop-in replacement for
    /// the original CocoaTouch API, and can be subclassed like
    /// in Objective-C.
    /// 
    /// [Original CocoaTouch API documentation below.]
    /// 
    /// A UIView object, or view, is the fundamental building block of your app’s
    /// user interface, and the UIView class defines the behaviors that are common
    /// to all views. A view object renders content within its bounds rectangle and
    /// handles any interactions with that content. Therefore, a view is a
    /// specialized kind of responder, so it inherits from the UIResponder class.
    /// (UIResponder)
    /// </summary>
    public class UIView : UIResponder {
        #region Native Methods

        /// <summary>
        /// Every import resolves from __Internal and takes the view's Uuid first. Struct and object
        /// values are passed as strings rather than marshaled as structs.
        /// </summary>
        [DllImport("__Internal", EntryPoint = "UP_UIView_get_alpha")]
        protected static extern Single UP_UIView_get_alpha(string objUuid);
        
        [DllImport("__Internal", EntryPoint = "UP_UIView_set_alpha")]
        protected static extern void UP_UIView_set_alpha(string objUuid, Single value);
        
        /// <summary>
        /// The mask crosses as a UInt32 and is cast to UIViewAutoresizing in the property; the cast
        /// keeps every bit, so combined flags survive the round trip.
        /// </summary>
        [DllImport("__Internal", EntryPoint = "UP_UIView_get_autoresizingMask")]
        protected static extern System.UInt32 UP_UIView_get_autoresizingMask(string objUuid);
        
        [DllImport("__Internal", EntryPoint = "UP_UIView_set_autoresizingMask")]
        protected static extern void UP_UIView_set_autoresizingMask(string objUuid, System.UInt32 value);
        
        [DllImport("__Internal", EntryPoint = "UP_UIView_get_backgroundColor")]
        protected static extern string UP_UIView_get_backgroundColor(string objUuid);
        
        [DllImport("__Internal", EntryPoint = "UP_UIView_set_backgroundColor")]
        protected static extern void UP_UIView_set_backgroundColor(string objUuid, string value);
        
        [DllImport("__Internal", EntryPoint = "UP_UIView_get_bounds")]
        protected static extern string UP_UIView_get_bounds(string objUuid);
        
        [DllImport("__Internal", EntryPoint = "UP_UIView_set_bounds")]
        protected static extern void UP_UIView_set_bounds(string objUuid, string value);
        
        [DllImport("__Internal", EntryPoint = "UP_UIView_get_center")]
        protected static extern string UP_UIView_get_center(string objUuid);
        
        [DllImport("__Internal", EntryPoint = "UP_UIView_set_center")]
        protected static extern void UP_UIView_set_center(string objUuid, string value);
        
        [DllImport("__Internal", EntryPoint = "UP_UIView_get_frame")]
        protected static extern string UP_UIView_get_frame(string objUuid);
        
        [DllImport("__Internal", EntryPoint = "UP_UIView_set_frame")]
        protected static extern void UP_UIView_set_frame(string objUuid, string value);
        
        [DllImport("__Internal", EntryPoint = "UP_UIView_get_hidden")]
        protected static extern bool UP_UIView_get_hidden(string objUuid);
        
        [DllImport("__Internal", EntryPoint = "UP_UIView_set_hidden")]
        protected static extern void UP_UIView_set_hidden(string objUuid, bool value);
        
        [DllImport("__Internal", EntryPoint = "UP_UIView_get_opaque")]
        protected static extern bool UP_UIView_get_opaque(string objUuid);
        
        [DllImport("__Internal", EntryPoint = "UP_UIView_set_opaque")]
        protected static extern void UP_UIView_set_opaque(string objUuid, bool value);
        
        [DllImport("__Internal", EntryPoint = "UP_UIView_get_subviews")]
        protected static extern string UP_UIView_get_subviews(string objUuid);
        
        [DllImport("__Internal", EntryPoint = "UP_UIView_get_superview")]
        protected static extern string UP_UIView_get_superview(string objUuid);
        
        [DllImport("__Internal", EntryPoint = "UP_UIView_get_window")]
        protected static extern string UP_UIView_get_window(string objUuid);
        
        [DllImport("__Internal", EntryPoint = "UP_UIView_get_contentScaleFactor")]
        protected static extern Single UP_UIView_get_contentScaleFactor(string objUuid);
        
        [DllImport("__Internal", EntryPoint = "UP_UIView_set_contentScaleFactor")]
        protected static extern void UP_UIView_set_contentScaleFactor(string objUuid, Single value);
        
        [DllImport("__Internal", EntryPoint = "UP_UIView_get_contentMode")]
        protected static extern Int32 UP_UIView_get_contentMode(string objUuid);
        
        [DllImport("__Internal", EntryPoint = "UP_UIView_set_contentMode")]
        protected static extern void UP_UIView_set_contentMode(string objUuid, Int32 value);
        
        [DllImport("__Internal", EntryPoint = "UP_UIView_get_layer")]
        protected static extern string UP_UIView_get_layer(string objUuid);
        
        [DllImport("__Internal", EntryPoint = "UP_UIView_addSubview_")]
        protected static extern void UP_UIView_addSubview_(string objUuid, string view);
        
        [DllImport("__Internal", EntryPoint = "UP_UIView_alloc_initWithFrame_")]
        protected static extern string UP_UIView_alloc_initWithFrame_(string className, string frame);
        
        [DllImport("__Internal", EntryPoint = "UP_UIView_removeFromSuperview")]
        protected static extern void UP_UIView_removeFromSuperview(string objUuid);
        
        [DllImport("__Internal", EntryPoint = "UP_UIView_setNeedsDisplay")]
        protected static extern void UP_UIView_setNeedsDisplay(string objUuid);
        
        [DllImport("__Internal", EntryPoint = "UP_UIView_setNeedsDisplayInRect_")]
        protected static extern void UP_UIView_setNeedsDisplayInRect_(string objUuid, string rect);
        #endregion
        #region Properties
        /// <summary>
        /// Whether instances of the native class respond to init.
        /// </summary>
        public static bool ClassExists { get { return InstancesRespondToSelector("init"); } }
        
        public virtual Single alpha {
            get { return UP_UIView_get_alpha(Uuid); }
            set { UP_UIView_set_alpha(Uuid, value); }
        }
        
        public virtual UIViewAutoresizing autoresizingMask {
            get { return (UIViewAutoresizing) UP_UIView_get_autoresizingMask(Uuid); }
            set { UP_UIView_set_autoresizingMask(Uuid, (System.UInt32) value); }
        }
        
        /// <summary>
        /// The getter wraps the returned id through _ObjectCache. Assigning null sends an empty
        /// string in place of a color's Uuid.
        /// </summary>
        public virtual UIColor backgroundColor {
            get { var _result0 = UP_UIView_get_backgroundColor(Uuid); return _ObjectCache._Create(typeof(UIColor), _result0) as UIColor; }
            set { UP_UIView_set_backgroundColor(Uuid, (value != null ? value.Uuid : "")); }
        }
        
        /// <summary>
        /// Rect is a struct, and each read deserializes a fresh copy, so changing a field of the
        /// result has no effect until it is assigned back. For example: var b = view.bounds;
        /// b.width = 200; view.bounds = b;.
        /// </summary>
        public virtual Rect bounds {
            get { var _result0 = UP_UIView_get_bounds(Uuid); return (Rect) _Serializer._Deserialize(_result0); }
            set { UP_UIView_set_bounds(Uuid, _Serializer._Serialize(value)); }
        }
        
        /// <summary>
        /// Same serialized round trip as bounds, carrying the point as a Vector2, with the same
        /// copy-then-assign rule.
        /// </summary>
        public virtual Vector2 center {
            get { var _result0 = UP_UIView_get_center(Uuid); return (Vector2) _Serializer._Deserialize(_result0); }
            set { UP_UIView_set_center(Uuid, _Serializer._Serialize(value)); }
        }
        
        /// <summary>
        /// Frame uses the same string round trip and copy rule as bounds. Each access reads native
        /// state anew, so two reads can differ if the view changed in between.
        /// </summary>
        public virtual Rect frame {
            get { var _result0 = UP_UIView_get_frame(Uuid); return (Rect) _Serializer._Deserialize(_result0); }
            set { UP_UIView_set_frame(Uuid, _Serializer._Serialize(value)); }
        }
        
        public virtual bool hidden {
            get { return UP_UIView_get_hidden(Uuid); }
            set { UP_UIView_set_hidden(Uuid, value); }
        }
        
        public virtual bool opaque {
            get { return UP_UIView_get_opaque(Uuid); }
            set { UP_UIView_set_opaque(Uuid, value); }
        }
        
        /// <summary>
        /// The deserialized result is cast with as, so anything other than an object[] yields null
        /// instead of throwing. Element types are whatever _Serializer produces.
        /// </summary>
        public virtual object[] subviews {
            get { var _result0 = UP_UIView_get_subviews(Uuid); return _Serializer._Deserialize(_result0) as object[]; }
        }
        
        /// <summary>
        /// The returned id is wrapped through _ObjectCache with the declared type UIView, and as
        /// gives null if the created object does not fit.
        /// </summary>
        public virtual UIView superview {
            get { var _result0 = UP_UIView_get_superview(Uuid); return _ObjectCache._Create(typeof(UIView), _result0) as UIView; }
        }
        
        /// <summary>
        /// Same id-to-wrapper path, requesting a UIWindow.
        /// </summary>
        public virtual UIWindow window {
            get { var _result0 = UP_UIView_get_window(Uuid); return _ObjectCache._Create(typeof(UIWindow), _result0) as UIWindow; }
        }
        
        public virtual Single contentScaleFactor {
            get { return UP_UIView_get_contentScaleFactor(Uuid); }
            set { UP_UIView_set_contentScaleFactor(Uuid, value); }
        }
        
        /// <summary>
        /// The mode crosses as an Int32 and is cast both ways. A C# enum cast does not check that
        /// the number names a defined member.
        /// </summary>
        public virtual UIViewContentMode contentMode {
            get { return (UIViewContentMode) UP_UIView_get_contentMode(Uuid); }
            set { UP_UIView_set_contentMode(Uuid, (Int32) value); }
        }
        
        /// <summary>
        /// Read-only; the returned id is wrapped as a CALayer through _ObjectCache.
        /// </summary>
        public virtual CALayer layer {
            get { var _result0 = UP_UIView_get_layer(Uuid); return _ObjectCache._Create(typeof(CALayer), _result0) as CALayer; }
        }

        #endregion
        #region Initializers
        
        /// <summary>
        /// Reading _CoreInit._initialized makes the runtime initialize that class before UIView's
        /// static state is used; the branch body is empty.
        /// </summary>
        static UIView() {
            if (_CoreInit._initialized) {
            }
        }
        
        /// <summary>
        /// Passes the helper to the base and does neither allocation nor _Init, so this constructor
        /// gives the instance no native id of its own.
        /// </summary>
        public UIView(_IosBaseClass._NewHelper helper) : base(helper) {
        }
        
        /// <summary>
        /// Wraps an existing native view: the given uuid is passed to _Init with the class name
        /// UIView, and nothing is allocated.
        /// </summary>
        public UIView(_IosBaseClass._NewHelper helper, string uuid) : base(helper) {
            _Init("UIView", uuid);
        }
        
        /// <summary>
        /// Allocates a native view with the serialized frame. A null or empty id from native code
        /// skips _Init and sets _uuid to null, leaving the wrapper without an id.
        /// </summary>
        public UIView(Rect frame) : base(_IosBaseClass._newHelper) {
            var _result0 = UP_UIView_alloc_initWithFrame_("UIView", _Serializer._Serialize(frame));
            if (_result0 != null && _result0.Length > 0)
                _Init("UIView", _result0);
            else
                _uuid = null;
        }
        
        /// <summary>
        /// Same allocation check as the frame constructor, but through UP_NSObject_alloc_init with
        /// the class name UIView.
        /// </summary>
        public UIView () : base(_IosBaseClass._newHelper) {
            var _result0 = _IosBaseClass.UP_NSObject_alloc_init("UIView");
            if (_result0 != null && _result0.Length > 0)
                _Init("UIView", _result0);
            else
                _uuid = null;
        }
        #endregion
        // Class methods...
        public static bool InstancesRespondToSelector(string selectorName) {
            // 'BOOL' return type
            
            return NSObject.UP_NSObject_instancesRespondToSelector("UIView", selectorName);
                    }
        
        // Instance methods...
        
        
        /// <summary>
        /// Adds the specified view object to the end of the receiver’s subview list.
        /// 
        /// [Applies to iOS 2.0 and later. -- CocoaTouch API return type 'void']
        /// </summary>
        public virtual void AddSubview(UIView view) {
            // A null view is sent as an empty string in place of a Uuid.
            UP_UIView_addSubview_(Uuid, (view == null) ? "" : view.Uuid);
        }
        
        /// <summary>
        /// Removes the receiver from its parent.
        /// 
        /// [Applies to iOS 2.0 and later. -- CocoaTouch API return type 'void']
        /// </summary>
        public virtual void RemoveFromSuperview() {
            // Acts only on the native view; this wrapper keeps no parent reference, so later
            // superview reads reflect whatever native code reports.
            UP_UIView_removeFromSuperview(Uuid);
        }
        
        /// <summary>
        /// Marks the receiver’s entire visible content area as needing to be drawn again.
        /// 
        /// [Applies to iOS 2.0 and later. -- CocoaTouch API return type 'void']
        /// </summary>
        public virtual void SetNeedsDisplay() {
            // Invalidates the whole view in one native call; SetNeedsDisplayInRect limits it to
            // one area.
            UP_UIView_setNeedsDisplay(Uuid);
        }
        
        /// <summary>
        /// Marks the receiver as needing to be redrawn in the specified rectangle.
        /// 
        /// [Applies to iOS 2.0 and later. -- CocoaTouch API return type 'void']
        /// </summary>
        public virtual void SetNeedsDisplayInRect(Rect rect) {
            // The rect is serialized the same way as bounds and frame before the native call.
            UP_UIView_setNeedsDisplayInRect_(Uuid, _Serializer._Serialize(rect));
        }
    }
}
