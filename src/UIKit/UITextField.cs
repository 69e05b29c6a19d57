/*
 * Exposes a native iOS text field to managed Unity code. Each instance holds a string UUID that
 * names its native counterpart, and every property or method forwards that UUID to an exported
 * native function. Object-valued properties cross as UUIDs, with an empty string meaning no
 * object, and come back through _ObjectCache._Create. Rectangles and dictionaries are turned into
 * strings by _Serializer on the way in and out. Notification events register handlers with the
 * default NSNotificationCenter, while delegate callbacks go through one lazily created nested
 * delegate that the field installs as its own native delegate the first time a handler is
 * attached.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using System.Runtime.InteropServices;

using TELREVIK.iOS.Native.Foundation;
using TELREVIK.iOS.Native.Internals;

namespace TELREVIK.iOS.Native.UIKit
{
    public class UITextField: UIControl
    {
        /// <summary>
        /// These constants are passed to NSNotificationCenter as the names to observe, and they
        /// equal the UIKit notification names, so a handler only fires while the name matches.
        /// </summary>
        public const string UITextFieldTextDidBeginEditingNotification = "UITextFieldTextDidBeginEditingNotification";
        public const string UITextFieldTextDidChangeNotification = "UITextFieldTextDidChangeNotification";
        public const string UITextFieldTextDidEndEditingNotification = "UITextFieldTextDidEndEditingNotification";
        
        /// <summary>
        /// Passing this as the object limits delivery to notifications whose sender is this field.
        /// Remove passes the same name and object as add, so a handler detaches only from the
        /// registration it was added to.
        /// </summary>
        public event EventHandler<NSNotificationEventArgs> TextDidBeginEditing
        {
            add { NSNotificationCenter.DefaultCenter().AddObserver(UITextFieldTextDidBeginEditingNotification, this, value); }
            remove { NSNotificationCenter.DefaultCenter().RemoveObserver(UITextFieldTextDidBeginEditingNotification, this, value); }
        }
        
        public event EventHandler<NSNotificationEventArgs> TextDidChange
        {
            add { NSNotificationCenter.DefaultCenter().AddObserver(UITextFieldTextDidChangeNotification, this, value); }
            remove { NSNotificationCenter.DefaultCenter().RemoveObserver(UITextFieldTextDidChangeNotification, this, value); }
        }
        
        public event EventHandler<NSNotificationEventArgs> TextDidEndEditing
        {
            add { NSNotificationCenter.DefaultCenter().AddObserver(UITextFieldTextDidEndEditingNotification, this, value); }
            remove { NSNotificationCenter.DefaultCenter().RemoveObserver(UITextFieldTextDidEndEditingNotification, this, value); }
        }
        
        /// <summary>
        /// Passes a null name instead of one of the constants above, so the registration is tied to
        /// this field as sender but not to any single notification name.
        /// </summary>
        public event EventHandler<NSNotificationEventArgs> AllNotifications
        {
            add { NSNotificationCenter.DefaultCenter().AddObserver(null, this, value); }
            remove { NSNotificationCenter.DefaultCenter().RemoveObserver(null, this, value); }
        }
        
        /// <summary>
        /// Static counterparts of the per-instance events. They pass null as the object, so one
        /// handler covers the named notification from every text field rather than from one
        /// instance.
        /// </summary>
        public static class AllInstances
        {
            public static event EventHandler<NSNotificationEventArgs> TextDidBeginEditing
            {
                add { NSNotificationCenter.DefaultCenter().AddObserver(UITextFieldTextDidBeginEditingNotification, null, value); }
                remove { NSNotificationCenter.DefaultCenter().RemoveObserver(UITextFieldTextDidBeginEditingNotification, null, value); }
            }
            
            public static event EventHandler<NSNotificationEventArgs> TextDidChange
            {
                add { NSNotificationCenter.DefaultCenter().AddObserver(UITextFieldTextDidChangeNotification, null, value); }
                remove { NSNotificationCenter.DefaultCenter().RemoveObserver(UITextFieldTextDidChangeNotification, null, value); }
            }
            
            public static event EventHandler<NSNotificationEventArgs> TextDidEndEditing
            {
                add { NSNotificationCenter.DefaultCenter().AddObserver(UITextFieldTextDidEndEditingNotification, null, value); }
                remove { NSNotificationCenter.DefaultCenter().RemoveObserver(UITextFieldTextDidEndEditingNotification, null, value); }
            }
        }
        
        /// <summary>
        /// Helper delegate shared by every handler property and event below. It stays null until
        /// the first handler is set or added, and once created it is kept for the life of this
        /// wrapper.
        /// </summary>
        private _UITextFieldDelegate _Delegate;
        
        /// <summary>
        /// Setting creates the helper if needed and makes it the field's native delegate, replacing
        /// any other UITextFieldDelegate assigned to Delegate. Assigning replaces the previous
        /// handler. Assigning null leaves the helper installed, and it then answers true.
        /// </summary>
        public Func<UITextField, NSRange, string, bool> shouldChangeCharactersInHandler
        {
            get
            {
                // The getter never creates the helper, so it returns null before any handler or
                // event has been set.
                return _Delegate != null ? _Delegate._ShouldChangeCharactersInHandler : null;
            }
            set
            {
                if (_Delegate == null)
                    _Delegate = new _UITextFieldDelegate();
                // Delegate's getter asks the native side for the current delegate and wraps it.
                // This check therefore reinstalls the helper if other code has since set a
                // different delegate, and skips the native setter when the helper is already
                // current.
                if (Delegate != _Delegate)
                    Delegate = _Delegate;
                _Delegate._ShouldChangeCharactersInHandler = value;
            }
        }
        
        /// <summary>
        /// Adding installs the helper as delegate, just as the handler properties do. Handlers
        /// combine into one multicast list and run in the order they were added. Removing never
        /// uninstalls the helper, and removing before any add does nothing.
        /// </summary>
        public event EventHandler<EventArgs> DidBeginEditing
        {
            add
            {
                if (_Delegate == null)
                    _Delegate = new _UITextFieldDelegate();
                if (Delegate != _Delegate)
                    Delegate = _Delegate;
                _Delegate._DidBeginEditingHandlers += value;
            }
            remove
            {
                if (_Delegate != null)
                    _Delegate._DidBeginEditingHandlers -= value;
            }
        }
        
        /// <summary>
        /// Same install-and-combine pattern as DidBeginEditing, feeding the helper's end-editing
        /// list.
        /// </summary>
        public event EventHandler<EventArgs> DidEndEditing
        {
            add
            {
                if (_Delegate == null)
                    _Delegate = new _UITextFieldDelegate();
                if (Delegate != _Delegate)
                    Delegate = _Delegate;
                _Delegate._DidEndEditingHandlers += value;
            }
            remove
            {
                if (_Delegate != null)
                    _Delegate._DidEndEditingHandlers -= value;
            }
        }
        
        /// <summary>
        /// Decides whether the field may become editable. Setting it installs the helper as
        /// delegate and replaces the previous handler, like the other should-handlers.
        /// </summary>
        public Func<UITextField, bool> shouldBeginEditingHandler
        {
            get
            {
                return _Delegate != null ? _Delegate._ShouldBeginEditingHandler : null;
            }
            set
            {
                if (_Delegate == null)
                    _Delegate = new _UITextFieldDelegate();
                if (Delegate != _Delegate)
                    Delegate = _Delegate;
                _Delegate._ShouldBeginEditingHandler = value;
            }
        }
        
        /// <summary>
        /// Consulted when the clear button is tapped. A handler that returns false keeps the
        /// current text.
        /// </summary>
        public Func<UITextField, bool> shouldClearHandler
        {
            get
            {
                return _Delegate != null ? _Delegate._ShouldClearHandler : null;
            }
            set
            {
                if (_Delegate == null)
                    _Delegate = new _UITextFieldDelegate();
                if (Delegate != _Delegate)
                    Delegate = _Delegate;
                _Delegate._ShouldClearHandler = value;
            }
        }
        
        /// <summary>
        /// A handler that returns false keeps the field in editing mode when it would otherwise
        /// resign.
        /// </summary>
        public Func<UITextField, bool> shouldEndEditingHandler
        {
            get
            {
                return _Delegate != null ? _Delegate._ShouldEndEditingHandler : null;
            }
            set
            {
                if (_Delegate == null)
                    _Delegate = new _UITextFieldDelegate();
                if (Delegate != _Delegate)
                    Delegate = _Delegate;
                _Delegate._ShouldEndEditingHandler = value;
            }
        }
        
        /// <summary>
        /// Consulted when the return key is pressed. The handler receives the field, so one handler
        /// can serve several fields.
        /// </summary>
        public Func<UITextField, bool> shouldReturnHandler
        {
            get
            {
                return _Delegate != null ? _Delegate._ShouldReturnHandler : null;
            }
            set
            {
                if (_Delegate == null)
                    _Delegate = new _UITextFieldDelegate();
                if (Delegate != _Delegate)
                    Delegate = _Delegate;
                _Delegate._ShouldReturnHandler = value;
            }
        }

        static UITextField()
        {
            if (_CoreInit._initialized)
            {
            }
        }

        /// <summary>
        /// Passes the helper to the base without allocating a native object or calling _Init.
        /// </summary>
        public UITextField(_IosBaseClass._NewHelper helper) : base(helper) { }
        /// <summary>
        /// Binds the wrapper to an existing native text field whose UUID is already known, instead
        /// of allocating a new one.
        /// </summary>
        public UITextField(_IosBaseClass._NewHelper helper, string uuid) : base(helper)
        {
            _Init(@"UITextField", uuid);
        }

        /// <summary>
        /// Allocates and initialises a new native UITextField and binds to it. If allocation yields
        /// a null or empty UUID, _uuid is set to null instead of calling _Init, so the wrapper
        /// exists without a native counterpart.
        /// </summary>
        public UITextField() : base(_IosBaseClass._newHelper)
        {
            var uuid = _IosBaseClass.UP_NSObject_alloc_init(@"UITextField");
            if (uuid != null && uuid.Length > 0)
            {
                _Init(@"UITextField", uuid);
            }
            else
            {
                _uuid = null;
            }
        }

        /// <summary>
        /// Reports whether instances of the native class answer the init selector, which serves as
        /// a runtime check that the class is available.
        /// </summary>
        public static bool ClassExists
        {
            get
            {
                return InstancesRespondToSelector("init");
            }
        }

        #region Properties
        
        /// <summary>
        /// Each property pairs getter and setter entry points reached through __Internal, the
        /// DllImport name for native code linked into the app binary.
        /// </summary>
        [DllImport("__Internal", EntryPoint = "UP_UITextField_get_adjustsFontSizeToFitWidth")]
        protected static extern bool UP_UITextField_get_adjustsFontSizeToFitWidth(string objUuid);
        [DllImport("__Internal", EntryPoint = "UP_UITextField_set_adjustsFontSizeToFitWidth")]
        protected static extern void UP_UITextField_set_adjustsFontSizeToFitWidth(string objUuid, bool value);
        /// <summary>
        /// Booleans and floats cross the boundary unchanged, so the value read back is whatever the
        /// native field holds at that moment.
        /// </summary>
        public virtual bool adjustsFontSizeToFitWidth
        {
            get
            {
                return UP_UITextField_get_adjustsFontSizeToFitWidth(Uuid);
            }
            set
            {
                UP_UITextField_set_adjustsFontSizeToFitWidth(Uuid, value);
            }
        }
        
        [DllImport("__Internal", EntryPoint = "UP_UITextField_get_allowsEditingTextAttributes")]
        protected static extern bool UP_UITextField_get_allowsEditingTextAttributes(string objUuid);
        [DllImport("__Internal", EntryPoint = "UP_UITextField_set_allowsEditingTextAttributes")]
        protected static extern void UP_UITextField_set_allowsEditingTextAttributes(string objUuid, bool value);
        public virtual bool allowsEditingTextAttributes
        {
            get
            {
                return UP_UITextField_get_allowsEditingTextAttributes(Uuid);
            }
            set
            {
                UP_UITextField_set_allowsEditingTextAttributes(Uuid, value);
            }
        }
        
        [DllImport("__Internal", EntryPoint = "UP_UITextField_get_background")]
        protected static extern string UP_UITextField_get_background(string objUuid);
        [DllImport("__Internal", EntryPoint = "UP_UITextField_set_background")]
        protected static extern void UP_UITextField_set_background(string objUuid, string value);
        /// <summary>
        /// Setting null sends an empty string, the handle used throughout this file for "no
        /// object".
        /// </summary>
        public virtual UIImage background
        {
            get
            {
                var uuid = UP_UITextField_get_background(Uuid);
                // The native getter returns the image's UUID, which _ObjectCache._Create maps to a
                // UIImage wrapper. The as cast yields null if the cache returns any other type.
                return _ObjectCache._Create(typeof(UIImage), uuid) as UIImage;
            }
            set
            {
                UP_UITextField_set_background(Uuid, value != null ? value.Uuid : "");
            }
        }
        
        [DllImport("__Internal", EntryPoint = "UP_UITextField_get_borderStyle")]
        protected static extern int UP_UITextField_get_borderStyle(string objUuid);
        [DllImport("__Internal", EntryPoint = "UP_UITextField_set_borderStyle")]
        protected static extern void UP_UITextField_set_borderStyle(string objUuid, int value);
        /// <summary>
        /// Enum values travel as int. The cast back is unchecked, so a native value with no
        /// matching UITextBorderStyle member still becomes that enum as a bare number.
        /// </summary>
        public virtual UITextBorderStyle borderStyle
        {
            get
            {
                return (UITextBorderStyle) UP_UITextField_get_borderStyle(Uuid);
            }
            set
            {
                UP_UITextField_set_borderStyle(Uuid, (int) value);
            }
        }
        
        [DllImport("__Internal", EntryPoint = "UP_UITextField_get_clearButtonMode")]
        protected static extern int UP_UITextField_get_clearButtonMode(string objUuid);
        [DllImport("__Internal", EntryPoint = "UP_UITextField_set_clearButtonMode")]
        protected static extern void UP_UITextField_set_clearButtonMode(string objUuid, int value);
        /// <summary>
        /// Same int round trip as borderStyle, here for the mode that decides when the clear button
        /// appears.
        /// </summary>
        public virtual UITextFieldViewMode clearButtonMode
        {
            get
            {
                return (UITextFieldViewMode) UP_UITextField_get_clearButtonMode(Uuid);
            }
            set
            {
                UP_UITextField_set_clearButtonMode(Uuid, (int) value);
            }
        }
        
        [DllImport("__Internal", EntryPoint = "UP_UITextField_get_clearsOnBeginEditing")]
        protected static extern bool UP_UITextField_get_clearsOnBeginEditing(string objUuid);
        [DllImport("__Internal", EntryPoint = "UP_UITextField_set_clearsOnBeginEditing")]
        protected static extern void UP_UITextField_set_clearsOnBeginEditing(string objUuid, bool value);
        public virtual bool clearsOnBeginEditing
        {
            get
            {
                return UP_UITextField_get_clearsOnBeginEditing(Uuid);
            }
            set
            {
                UP_UITextField_set_clearsOnBeginEditing(Uuid, value);
            }
        }
        
        [DllImport("__Internal", EntryPoint = "UP_UITextField_get_clearsOnInsertion")]
        protected static extern bool UP_UITextField_get_clearsOnInsertion(string objUuid);
        [DllImport("__Internal", EntryPoint = "UP_UITextField_set_clearsOnInsertion")]
        protected static extern void UP_UITextField_set_clearsOnInsertion(string objUuid, bool value);
        public virtual bool clearsOnInsertion
        {
            get
            {
                return UP_UITextField_get_clearsOnInsertion(Uuid);
            }
            set
            {
                UP_UITextField_set_clearsOnInsertion(Uuid, value);
            }
        }
        
        [DllImport("__Internal", EntryPoint = "UP_UITextField_get_delegate")]
        protected static extern string UP_UITextField_get_delegate(string objUuid);
        [DllImport("__Internal", EntryPoint = "UP_UITextField_set_delegate")]
        protected static extern void UP_UITextField_set_delegate(string objUuid, string value);
        /// <summary>
        /// Assigning any delegate other than the helper here disconnects every handler property and
        /// event above. They reinstall the helper only when one of them is set or added again.
        /// </summary>
        public virtual UITextFieldDelegate Delegate
        {
            get
            {
                var uuid = UP_UITextField_get_delegate(Uuid);
                return _ObjectCache._Create(typeof(UITextFieldDelegate), uuid) as UITextFieldDelegate;
            }
            set
            {
                UP_UITextField_set_delegate(Uuid, value != null ? value.Uuid : "");
            }
        }
        
        [DllImport("__Internal", EntryPoint = "UP_UITextField_get_disabledBackground")]
        protected static extern string UP_UITextField_get_disabledBackground(string objUuid);
        [DllImport("__Internal", EntryPoint = "UP_UITextField_set_disabledBackground")]
        protected static extern void UP_UITextField_set_disabledBackground(string objUuid, string value);
        /// <summary>
        /// Same UUID round trip as background, with null sent as the empty handle.
        /// </summary>
        public virtual UIImage disabledBackground
        {
            get
            {
                var uuid = UP_UITextField_get_disabledBackground(Uuid);
                return _ObjectCache._Create(typeof(UIImage), uuid) as UIImage;
            }
            set
            {
                UP_UITextField_set_disabledBackground(Uuid, value != null ? value.Uuid : "");
            }
        }

        /// <summary>
        /// Read-only, since there is no setter entry point. The value reflects whether the field is
        /// currently in editing mode.
        /// </summary>
        [DllImport("__Internal", EntryPoint = "UP_UITextField_get_editing")]
        protected static extern bool UP_UITextField_get_editing(string objUuid);
        public virtual bool editing
        {
            get
            {
                return UP_UITextField_get_editing(Uuid);
            }
        }
        
        [DllImport("__Internal", EntryPoint = "UP_UITextField_get_font")]
        protected static extern string UP_UITextField_get_font(string objUuid);
        [DllImport("__Internal", EntryPoint = "UP_UITextField_set_font")]
        protected static extern void UP_UITextField_set_font(string objUuid, string value);
        /// <summary>
        /// A font crosses as a UUID that is resolved through _ObjectCache, like the images above.
        /// </summary>
        public virtual UIFont font
        {
            get
            {
                var uuid = UP_UITextField_get_font(Uuid);
                return _ObjectCache._Create(typeof(UIFont), uuid) as UIFont;
            }
            set
            {
                UP_UITextField_set_font(Uuid, value != null ? value.Uuid : "");
            }
        }
        
        [DllImport("__Internal", EntryPoint = "UP_UITextField_get_inputAccessoryView")]
        protected static extern string UP_UITextField_get_inputAccessoryView(string objUuid);
        [DllImport("__Internal", EntryPoint = "UP_UITextField_set_inputAccessoryView")]
        protected static extern void UP_UITextField_set_inputAccessoryView(string objUuid, string value);
        /// <summary>
        /// Both input view properties pass a view's UUID. Setting null sends the empty handle in
        /// place of a view.
        /// </summary>
        public virtual UIView inputAccessoryView
        {
            get
            {
                var uuid = UP_UITextField_get_inputAccessoryView(Uuid);
                return _ObjectCache._Create(typeof(UIView), uuid) as UIView;
            }
            set
            {
                UP_UITextField_set_inputAccessoryView(Uuid, value != null ? value.Uuid : "");
            }
        }
        
        [DllImport("__Internal", EntryPoint = "UP_UITextField_get_inputView")]
        protected static extern string UP_UITextField_get_inputView(string objUuid);
        [DllImport("__Internal", EntryPoint = "UP_UITextField_set_inputView")]
        protected static extern void UP_UITextField_set_inputView(string objUuid, string value);
        public virtual UIView inputView
        {
            get
            {
                var uuid = UP_UITextField_get_inputView(Uuid);
                return _ObjectCache._Create(typeof(UIView), uuid) as UIView;
            }
            set
            {
                UP_UITextField_set_inputView(Uuid, value != null ? value.Uuid : "");
            }
        }
        
        [DllImport("__Internal", EntryPoint = "UP_UITextField_get_leftView")]
        protected static extern string UP_UITextField_get_leftView(string objUuid);
        [DllImport("__Internal", EntryPoint = "UP_UITextField_set_leftView")]
        protected static extern void UP_UITextField_set_leftView(string objUuid, string value);
        /// <summary>
        /// leftView and rightView use the same UUID round trip. Whether they appear is governed
        /// separately by leftViewMode and rightViewMode.
        /// </summary>
        public virtual UIView leftView
        {
            get
            {
                var uuid = UP_UITextField_get_leftView(Uuid);
                return _ObjectCache._Create(typeof(UIView), uuid) as UIView;
            }
            set
            {
                UP_UITextField_set_leftView(Uuid, value != null ? value.Uuid : "");
            }
        }
        
        [DllImport("__Internal", EntryPoint = "UP_UITextField_get_leftViewMode")]
        protected static extern int UP_UITextField_get_leftViewMode(string objUuid);
        [DllImport("__Internal", EntryPoint = "UP_UITextField_set_leftViewMode")]
        protected static extern void UP_UITextField_set_leftViewMode(string objUuid, int value);
        /// <summary>
        /// Enum sent as int, like borderStyle.
        /// </summary>
        public virtual UITextFieldViewMode leftViewMode
        {
            get
            {
                return (UITextFieldViewMode) UP_UITextField_get_leftViewMode(Uuid);
            }
            set
            {
                UP_UITextField_set_leftViewMode(Uuid, (int) value);
            }
        }
        
        [DllImport("__Internal", EntryPoint = "UP_UITextField_get_minimumFontSize")]
        protected static extern float UP_UITextField_get_minimumFontSize(string objUuid);
        [DllImport("__Internal", EntryPoint = "UP_UITextField_set_minimumFontSize")]
        protected static extern void UP_UITextField_set_minimumFontSize(string objUuid, float value);
        /// <summary>
        /// Float passed straight through in both directions.
        /// </summary>
        public virtual float minimumFontSize
        {
            get
            {
                return UP_UITextField_get_minimumFontSize(Uuid);
            }
            set
            {
                UP_UITextField_set_minimumFontSize(Uuid, value);
            }
        }
        
        [DllImport("__Internal", EntryPoint = "UP_UITextField_get_placeholder")]
        protected static extern string UP_UITextField_get_placeholder(string objUuid);
        [DllImport("__Internal", EntryPoint = "UP_UITextField_set_placeholder")]
        protected static extern void UP_UITextField_set_placeholder(string objUuid, string value);
        /// <summary>
        /// Plain strings are marshalled directly rather than as UUIDs. A null placeholder therefore
        /// reaches the native setter as a null pointer, not as the empty-string handle used for
        /// objects.
        /// </summary>
        public virtual string placeholder
        {
            get
            {
                return UP_UITextField_get_placeholder(Uuid);
            }
            set
            {
                UP_UITextField_set_placeholder(Uuid, value);
            }
        }
        
        [DllImport("__Internal", EntryPoint = "UP_UITextField_get_rightView")]
        protected static extern string UP_UITextField_get_rightView(string objUuid);
        [DllImport("__Internal", EntryPoint = "UP_UITextField_set_rightView")]
        protected static extern void UP_UITextField_set_rightView(string objUuid, string value);
        public virtual UIView rightView
        {
            get
            {
                var uuid = UP_UITextField_get_rightView(Uuid);
                return _ObjectCache._Create(typeof(UIView), uuid) as UIView;
            }
            set
            {
                UP_UITextField_set_rightView(Uuid, value != null ? value.Uuid : "");
            }
        }
        
        [DllImport("__Internal", EntryPoint = "UP_UITextField_get_rightViewMode")]
        protected static extern int UP_UITextField_get_rightViewMode(string objUuid);
        [DllImport("__Internal", EntryPoint = "UP_UITextField_set_rightViewMode")]
        protected static extern void UP_UITextField_set_rightViewMode(string objUuid, int value);
        public virtual UITextFieldViewMode rightViewMode
        {
            get
            {
                return (UITextFieldViewMode) UP_UITextField_get_rightViewMode(Uuid);
            }
            set
            {
                UP_UITextField_set_rightViewMode(Uuid, (int) value);
            }
        }
        
        [DllImport("__Internal", EntryPoint = "UP_UITextField_get_text")]
        protected static extern string UP_UITextField_get_text(string objUuid);
        [DllImport("__Internal", EntryPoint = "UP_UITextField_set_text")]
        protected static extern void UP_UITextField_set_text(string objUuid, string value);
        /// <summary>
        /// Same direct string marshalling as placeholder. Each read asks the native field again, so
        /// the value reflects edits made by the user.
        /// </summary>
        public virtual string text
        {
            get
            {
                return UP_UITextField_get_text(Uuid);
            }
            set
            {
                UP_UITextField_set_text(Uuid, value);
            }
        }
        
        [DllImport("__Internal", EntryPoint = "UP_UITextField_get_textAlignment")]
        protected static extern int UP_UITextField_get_textAlignment(string objUuid);
        [DllImport("__Internal", EntryPoint = "UP_UITextField_set_textAlignment")]
        protected static extern void UP_UITextField_set_textAlignment(string objUuid, int value);
        /// <summary>
        /// NSTextAlignment crosses as int, like the other enums.
        /// </summary>
        public virtual NSTextAlignment textAlignment
        {
            get
            {
                return (NSTextAlignment) UP_UITextField_get_textAlignment(Uuid);
            }
            set
            {
                UP_UITextField_set_textAlignment(Uuid, (int) value);
            }
        }
        
        [DllImport("__Internal", EntryPoint = "UP_UITextField_get_textColor")]
        protected static extern string UP_UITextField_get_textColor(string objUuid);
        [DllImport("__Internal", EntryPoint = "UP_UITextField_set_textColor")]
        protected static extern void UP_UITextField_set_textColor(string objUuid, string value);
        /// <summary>
        /// Colours cross as UUIDs resolved through _ObjectCache into UIColor wrappers.
        /// </summary>
        public virtual UIColor textColor
        {
            get
            {
                var uuid = UP_UITextField_get_textColor(Uuid);
                return _ObjectCache._Create(typeof(UIColor), uuid) as UIColor;
            }
            set
            {
                UP_UITextField_set_textColor(Uuid, value != null ? value.Uuid : "");
            }
        }
        
        [DllImport("__Internal", EntryPoint = "UP_UITextField_get_typingAttributes")]
        protected static extern string UP_UITextField_get_typingAttributes(string objUuid);
        [DllImport("__Internal", EntryPoint = "UP_UITextField_set_typingAttributes")]
        protected static extern void UP_UITextField_set_typingAttributes(string objUuid, string value);
        /// <summary>
        /// The native getter returns the attributes serialised into one string, which _Serializer
        /// turns back into objects. If the result is not a Dictionary&lt;object, object&gt;, the as
        /// cast yields null. Changes to a returned dictionary stay local until the whole dictionary
        /// is assigned again, because the setter serialises it anew.
        /// </summary>
        public virtual Dictionary<object, object> typingAttributes
        {
            get
            {
                var obj = _Serializer._Deserialize(UP_UITextField_get_typingAttributes(Uuid));
                return obj as Dictionary<object, object>;
            }
            set
            {
                UP_UITextField_set_typingAttributes(Uuid, _Serializer._Serialize(value));
            }
        }
        #endregion


        #region Constructors
        /// <summary>
        /// Serialises frame into a string and calls the UIView initWithFrame entry point with this
        /// class name, so the native field is created at the given frame. A null or empty UUID is
        /// handled the same way as in the parameterless constructor.
        /// </summary>
        public UITextField(Rect frame) : base(_IosBaseClass._newHelper)
        {
            var uuid = UP_UIView_alloc_initWithFrame_(@"UITextField", _Serializer._Serialize(frame));
            if (uuid != null && uuid.Length > 0)
            {
                _Init(@"UITextField", uuid);
            }
            else
            {
                _uuid = null;
            }
        }
        #endregion

        #region Static Methods
        /// <summary>
        /// Asks the native runtime, through NSObject's entry point, whether UITextField instances
        /// implement the named selector. ClassExists depends on this.
        /// </summary>
        public static bool InstancesRespondToSelector(string selectorName)
        {
            return NSObject.UP_NSObject_instancesRespondToSelector(@"UITextField", selectorName);
        }
        #endregion
        
        #region Public Methods
        
        [DllImport("__Internal", EntryPoint = "UP_UITextField_borderRectForBounds_")]
        protected static extern string UP_UITextField_borderRectForBounds_(string objUuid, string bounds);
        /// <summary>
        /// The Rect methods below share one shape: serialise bounds, call native, deserialise the
        /// returned string and unbox it to Rect. The unboxing cast throws if the deserialised value
        /// is null or is not a Rect, so an unexpected native result surfaces here as an exception.
        /// </summary>
        public virtual Rect BorderRect(Rect bounds)
        {
            return (Rect) _Serializer._Deserialize(UP_UITextField_borderRectForBounds_(Uuid, _Serializer._Serialize(bounds)));
        }
        
        
        
        [DllImport("__Internal", EntryPoint = "UP_UITextField_clearButtonRectForBounds_")]
        protected static extern string UP_UITextField_clearButtonRectForBounds_(string objUuid, string bounds);
        /// <summary>
        /// Returns the clear button's rectangle within bounds, using the same round trip as
        /// BorderRect.
        /// </summary>
        public virtual Rect ClearButtonRect(Rect bounds)
        {
            return (Rect) _Serializer._Deserialize(UP_UITextField_clearButtonRectForBounds_(Uuid, _Serializer._Serialize(bounds)));
        }
        
        
        
        [DllImport("__Internal", EntryPoint = "UP_UITextField_drawPlaceholderInRect_")]
        protected static extern void UP_UITextField_drawPlaceholderInRect_(string objUuid, string rect);
        /// <summary>
        /// Sends the serialised rect to the native drawing entry point and returns nothing, so no
        /// result needs unboxing.
        /// </summary>
        public virtual void DrawPlaceholderInRect(Rect rect)
        {
            UP_UITextField_drawPlaceholderInRect_(Uuid, _Serializer._Serialize(rect));
        }
        
        
        
        [DllImport("__Internal", EntryPoint = "UP_UITextField_drawTextInRect_")]
        protected static extern void UP_UITextField_drawTextInRect_(string objUuid, string rect);
        /// <summary>
        /// Same one-way call as DrawPlaceholderInRect, for the field's text.
        /// </summary>
        public virtual void DrawTextInRect(Rect rect)
        {
            UP_UITextField_drawTextInRect_(Uuid, _Serializer._Serialize(rect));
        }
        
        
        
        [DllImport("__Internal", EntryPoint = "UP_UITextField_editingRectForBounds_")]
        protected static extern string UP_UITextField_editingRectForBounds_(string objUuid, string bounds);
        /// <summary>
        /// Editing-state text area within bounds, using the BorderRect round trip.
        /// </summary>
        public virtual Rect EditingRect(Rect bounds)
        {
            return (Rect) _Serializer._Deserialize(UP_UITextField_editingRectForBounds_(Uuid, _Serializer._Serialize(bounds)));
        }
        
        
        
        [DllImport("__Internal", EntryPoint = "UP_UITextField_leftViewRectForBounds_")]
        protected static extern string UP_UITextField_leftViewRectForBounds_(string objUuid, string bounds);
        /// <summary>
        /// Left overlay view's rectangle within bounds, using the same round trip.
        /// </summary>
        public virtual Rect LeftViewRect(Rect bounds)
        {
            return (Rect) _Serializer._Deserialize(UP_UITextField_leftViewRectForBounds_(Uuid, _Serializer._Serialize(bounds)));
        }
        
        
        
        [DllImport("__Internal", EntryPoint = "UP_UITextField_placeholderRectForBounds_")]
        protected static extern string UP_UITextField_placeholderRectForBounds_(string objUuid, string bounds);
        /// <summary>
        /// Placeholder's rectangle within bounds, using the same round trip.
        /// </summary>
        public virtual Rect PlaceholderRect(Rect bounds)
        {
            return (Rect) _Serializer._Deserialize(UP_UITextField_placeholderRectForBounds_(Uuid, _Serializer._Serialize(bounds)));
        }
        
        
        
        [DllImport("__Internal", EntryPoint = "UP_UITextField_rightViewRectForBounds_")]
        protected static extern string UP_UITextField_rightViewRectForBounds_(string objUuid, string bounds);
        /// <summary>
        /// Right overlay view's rectangle within bounds, using the same round trip.
        /// </summary>
        public virtual Rect RightViewRect(Rect bounds)
        {
            return (Rect) _Serializer._Deserialize(UP_UITextField_rightViewRectForBounds_(Uuid, _Serializer._Serialize(bounds)));
        }
        
        
        
        [DllImport("__Internal", EntryPoint = "UP_UITextField_textRectForBounds_")]
        protected static extern string UP_UITextField_textRectForBounds_(string objUuid, string bounds);
        /// <summary>
        /// Text area for the non-editing state within bounds, using the same round trip.
        /// </summary>
        public virtual Rect TextRect(Rect bounds)
        {
            return (Rect) _Serializer._Deserialize(UP_UITextField_textRectForBounds_(Uuid, _Serializer._Serialize(bounds)));
        }
    
    	#endregion
        /// <summary>
        /// Delegate object that the handler properties and events install on the field. Each
        /// override forwards a native delegate call to the matching field below. The Func fields
        /// hold a single handler each, replaced on assignment, while the EventHandler fields hold
        /// multicast lists.
        /// </summary>
        internal class _UITextFieldDelegate: UITextFieldDelegate
        {
            internal Func<UITextField, NSRange, string, bool> _ShouldChangeCharactersInHandler;
            /// <summary>
            /// Built by += and -= in the events above, and null whenever no handler remains.
            /// </summary>
            internal EventHandler<EventArgs> _DidBeginEditingHandlers;
            internal EventHandler<EventArgs> _DidEndEditingHandlers;
            internal Func<UITextField, bool> _ShouldBeginEditingHandler;
            internal Func<UITextField, bool> _ShouldClearHandler;
            internal Func<UITextField, bool> _ShouldEndEditingHandler;
            internal Func<UITextField, bool> _ShouldReturnHandler;
            
            /// <summary>
            /// Receives the range being replaced and the replacement string. When a handler is set,
            /// its result alone decides whether the edit is applied.
            /// </summary>
            public override bool ShouldChangeCharactersIn(UITextField textField, NSRange range, string aString)
            {
                // With no handler set, this answers true, as UIKit does for a delegate that lacks
                // the method, so the change is applied.
                return _ShouldChangeCharactersInHandler != null ? _ShouldChangeCharactersInHandler(textField, range, aString) : true;
            }
            
            /// <summary>
            /// Raises every added begin-editing handler with the text field as sender and
            /// EventArgs.Empty. The null check covers an empty list, since removing the last
            /// handler sets the field back to null.
            /// </summary>
            public override void DidBeginEditing(UITextField textField)
            {
                if (_DidBeginEditingHandlers != null)
                    _DidBeginEditingHandlers(textField, EventArgs.Empty);
            }
            
            /// <summary>
            /// Mirrors DidBeginEditing for the end-editing list.
            /// </summary>
            public override void DidEndEditing(UITextField textField)
            {
                if (_DidEndEditingHandlers != null)
                    _DidEndEditingHandlers(textField, EventArgs.Empty);
            }
            
            public override bool ShouldBeginEditing(UITextField textField)
            {
                // An unset handler answers true, UIKit's default, so installing this delegate
                // through any other handler or event leaves the field free to begin editing.
                return _ShouldBeginEditingHandler != null ? _ShouldBeginEditingHandler(textField) : true;
            }
            
            public override bool ShouldClear(UITextField textField)
            {
                // Returns true when no handler is set, so the clear button clears.
                return _ShouldClearHandler != null ? _ShouldClearHandler(textField) : true;
            }
            
            public override bool ShouldEndEditing(UITextField textField)
            {
                // Returns true when no handler is set, so the field may end editing.
                return _ShouldEndEditingHandler != null ? _ShouldEndEditingHandler(textField) : true;
            }
            
            public override bool ShouldReturn(UITextField textField)
            {
                // Returns true when no handler is set, so the return key's default processing runs.
                return _ShouldReturnHandler != null ? _ShouldReturnHandler(textField) : true;
            }
            
        }
    }
}
