/*
 * Wraps a native UIKit control, the UIView subclass that tracks touch and highlight state, and
 * addresses it through the string uuid the wrapper holds. The properties are thin getters and
 * setters that pass Uuid to a DllImport entry point on every access. Nothing is cached on the C#
 * side, so each read reflects the native object's state at that moment. Enum properties cross the
 * boundary as plain integers and are cast back on return.
 */
using System.Runtime.InteropServices;
using TELREVIK.iOS.Native.Foundation;
using TELREVIK.iOS.Native.Internals;

namespace TELREVIK.iOS.Native.UIKit {
    public class UIControl : UIView
    {
        #region External PInvoke declarations
        [DllImport ("__Internal")]
        protected static extern int UP_UIControl_get_contentHorizontalAlignment(string objUuid);

        [DllImport ("__Internal")]
        protected static extern void UP_UIControl_set_contentHorizontalAlignment(string objUuid, int value);

        [DllImport ("__Internal")]
        protected static extern int UP_UIControl_get_contentVerticalAlignment(string objUuid);

        [DllImport ("__Internal")]
        protected static extern void UP_UIControl_set_contentVerticalAlignment(string objUuid, int value);

        [DllImport ("__Internal")]
        protected static extern bool UP_UIControl_get_enabled(string objUuid);

        [DllImport ("__Internal")]
        protected static extern void UP_UIControl_set_enabled(string objUuid, bool value);

        [DllImport ("__Internal")]
        protected static extern bool UP_UIControl_get_highlighted(string objUuid);

        [DllImport ("__Internal")]
        protected static extern void UP_UIControl_set_highlighted(string objUuid, bool value);

        [DllImport ("__Internal")]
        protected static extern bool UP_UIControl_get_selected(string objUuid);

        [DllImport ("__Internal")]
        protected static extern void UP_UIControl_set_selected(string objUuid, bool value);

        [DllImport ("__Internal")]
        protected static extern uint UP_UIControl_get_state(string objUuid);

        [DllImport ("__Internal")]
        protected static extern bool UP_UIControl_get_touchInside(string objUuid);

        [DllImport ("__Internal")]
        protected static extern bool UP_UIControl_get_tracking(string objUuid);
        #endregion

        #region Construction
        /// <summary>
        /// Touching _CoreInit._initialized forces its static setup to run before UIControl is first
        /// used; the if body stays empty on purpose of that side effect alone.
        /// </summary>
        static UIControl() {
            if (_CoreInit._initialized) {}
        }

        /// <summary>
        /// This helper constructor skips native allocation. Subclasses such as UIDatePicker chain
        /// through it, so UIControl itself allocates nothing when a subclass is constructed, and
        /// the most-derived constructor does the allocation and the _Init call.
        /// </summary>
        public UIControl(_IosBaseClass._NewHelper helper) : base(helper) {}

        public UIControl(_IosBaseClass._NewHelper helper, string uuid) : base(helper) {
            _Init("UIControl", uuid);
        }

        // Constructor
        public UIControl() : base(_IosBaseClass._newHelper)
        {
            string uuid = _IosBaseClass.UP_NSObject_alloc_init ("UIControl");
            if (uuid != null && uuid.Length > 0) {
                _Init ("UIControl", uuid);
            } else {
                _uuid = null;
            }
        }

        public static bool ClassExists {
            get {
                return InstancesRespondToSelector("init");
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// The cast does not validate. An integer with no matching
        /// UIControlContentHorizontalAlignment member is still returned as that enum value, and the
        /// vertical alignment property behaves the same way.
        /// </summary>
        public virtual UIControlContentHorizontalAlignment contentHorizontalAlignment {
            get {
                return (UIControlContentHorizontalAlignment)UP_UIControl_get_contentHorizontalAlignment(Uuid);
            }
            set {
                UP_UIControl_set_contentHorizontalAlignment(Uuid, (int)value);
            }
        }

        public virtual UIControlContentVerticalAlignment contentVerticalAlignment {
            get {
                return (UIControlContentVerticalAlignment)UP_UIControl_get_contentVerticalAlignment(Uuid);
            }
            set {
                UP_UIControl_set_contentVerticalAlignment(Uuid, (int)value);
            }
        }

        public virtual bool enabled {
            get {
                return UP_UIControl_get_enabled(Uuid);
            }
            set {
                UP_UIControl_set_enabled(Uuid, value);
            }
        }

        public virtual bool highlighted {
            get {
                return UP_UIControl_get_highlighted(Uuid);
            }
            set {
                UP_UIControl_set_highlighted(Uuid, value);
            }
        }

        public virtual bool selected {
            get {
                return UP_UIControl_get_selected(Uuid);
            }
            set {
                UP_UIControl_set_selected(Uuid, value);
            }
        }

        /// <summary>
        /// This property is read-only. The native uint is cast straight to UIControlState with no
        /// check, so a value that combines several flags passes through unchanged.
        /// </summary>
        public virtual UIControlState state {
            get {
                return (UIControlState)UP_UIControl_get_state(Uuid);
            }
        }

        /// <summary>
        /// touchInside and tracking are read-only, and each reflects the native touch tracking at
        /// the moment of the call.
        /// </summary>
        public virtual bool touchInside {
            get {
                return UP_UIControl_get_touchInside(Uuid);
            }
        }

        public virtual bool tracking {
            get {
                return UP_UIControl_get_tracking(Uuid);
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Allocates through UIView's initWithFrame entry point, first converting the Rect with
        /// _Serializer._Serialize. The class name "UIControl" asks the shared entry point for a
        /// control rather than a plain view. A null or empty uuid leaves _uuid null.
        /// </summary>
        public UIControl(UnityEngine.Rect frame) : base(_IosBaseClass._newHelper)
        {
            string uuid = UIView.UP_UIView_alloc_initWithFrame_ ("UIControl", _Serializer._Serialize (frame));
            if (uuid != null && uuid.Length > 0) {
                _Init ("UIControl", uuid);
            } else {
                _uuid = null;
            }
        }
        #endregion

        #region Static Methods
        /// <summary>
        /// Queries the native UIControl class by name, independent of any instance.
        /// </summary>
        public static bool InstancesRespondToSelector(string selectorName)
        {
            return NSObject.UP_NSObject_instancesRespondToSelector("UIControl", selectorName);
        }
        #endregion
    }
}
