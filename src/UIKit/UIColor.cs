/*
 * Wraps a native UIKit color object behind a string uuid that the native side returns, and every
 * call crosses into the running app's own code through the DllImport("__Internal") entry points.
 * Constructors allocate a native color and bind to it with _Init, falling back to a null _uuid
 * when the native call yields null or an empty string. The static factory methods fetch a named or
 * HSBA-built color and hand its uuid to _ObjectCache._Create to get a UIColor wrapper. The
 * instance methods pass this object's Uuid back to native code to derive a new color or to make it
 * the current drawing color.
 */
using System.Runtime.InteropServices;
using TELREVIK.iOS.Native.Foundation;
using TELREVIK.iOS.Native.Internals;

namespace TELREVIK.iOS.Native.UIKit {
    public class UIColor : NSObject
    {
        #region External PInvoke declarations
        /// <summary>
        /// Each entry point is resolved inside the running process rather than from a separate
        /// library. Methods returning string give back a uuid for a native object, and the
        /// instance-level ones take the target object's uuid as their first argument.
        /// </summary>
        [DllImport ("__Internal")]
        protected static extern string UP_UIColor_blackColor();

        [DllImport ("__Internal")]
        protected static extern string UP_UIColor_blueColor();

        [DllImport ("__Internal")]
        protected static extern string UP_UIColor_brownColor();

        [DllImport ("__Internal")]
        protected static extern string UP_UIColor_clearColor();

        [DllImport ("__Internal")]
        protected static extern string UP_UIColor_colorWithHue_saturation_brightness_alpha_(float hue, float saturation, float brightness, float alpha);

        [DllImport ("__Internal")]
        protected static extern string UP_UIColor_cyanColor();

        [DllImport ("__Internal")]
        protected static extern string UP_UIColor_darkGrayColor();

        [DllImport ("__Internal")]
        protected static extern string UP_UIColor_darkTextColor();

        [DllImport ("__Internal")]
        protected static extern string UP_UIColor_grayColor();

        [DllImport ("__Internal")]
        protected static extern string UP_UIColor_greenColor();

        [DllImport ("__Internal")]
        protected static extern string UP_UIColor_groupTableViewBackgroundColor();

        [DllImport ("__Internal")]
        protected static extern string UP_UIColor_lightGrayColor();

        [DllImport ("__Internal")]
        protected static extern string UP_UIColor_lightTextColor();

        [DllImport ("__Internal")]
        protected static extern string UP_UIColor_magentaColor();

        [DllImport ("__Internal")]
        protected static extern string UP_UIColor_orangeColor();

        [DllImport ("__Internal")]
        protected static extern string UP_UIColor_purpleColor();

        [DllImport ("__Internal")]
        protected static extern string UP_UIColor_redColor();

        [DllImport ("__Internal")]
        protected static extern string UP_UIColor_scrollViewTexturedBackgroundColor();

        [DllImport ("__Internal")]
        protected static extern string UP_UIColor_underPageBackgroundColor();

        [DllImport ("__Internal")]
        protected static extern string UP_UIColor_viewFlipsideBackgroundColor();

        [DllImport ("__Internal")]
        protected static extern string UP_UIColor_whiteColor();

        [DllImport ("__Internal")]
        protected static extern string UP_UIColor_yellowColor();

        [DllImport ("__Internal")]
        protected static extern string UP_UIColor_colorWithAlphaComponent_(string objUuid, float alpha);

        /// <summary>
        /// The class name argument tells the native side which class to allocate before it runs the
        /// initializer; the constructors below pass the literal "UIColor".
        /// </summary>
        [DllImport ("__Internal")]
        protected static extern string UP_UIColor_alloc_initWithRed_green_blue_alpha_(string className, float red, float green, float blue, float alpha);

        [DllImport ("__Internal")]
        protected static extern string UP_UIColor_alloc_initWithWhite_alpha_(string className, float white, float alpha);

        [DllImport ("__Internal")]
        protected static extern void UP_UIColor_set(string objUuid);

        [DllImport ("__Internal")]
        protected static extern void UP_UIColor_setFill(string objUuid);

        [DllImport ("__Internal")]
        protected static extern void UP_UIColor_setStroke(string objUuid);
        #endregion

        #region Construction
        /// <summary>
        /// Reading _CoreInit._initialized forces that type's static initialization to run before
        /// any UIColor member is used. The if body is empty, so the read is there only for that
        /// effect.
        /// </summary>
        static UIColor() {
            if (_CoreInit._initialized) {}
        }

        /// <summary>
        /// Builds a wrapper without allocating a native object and leaves binding to whoever later
        /// calls _Init; the overload below binds the given uuid straight away.
        /// </summary>
        public UIColor(_IosBaseClass._NewHelper helper) : base(helper) {}

        public UIColor(_IosBaseClass._NewHelper helper, string uuid) : base(helper) {
            _Init("UIColor", uuid);
        }

        // Constructor
        public UIColor() : base(_IosBaseClass._newHelper)
        {
            // Allocates and initializes a plain native UIColor. A null or empty uuid means nothing
            // was created, so the wrapper stays unbound with _uuid set to null instead of calling
            // _Init.
            string uuid = _IosBaseClass.UP_NSObject_alloc_init ("UIColor");
            if (uuid != null && uuid.Length > 0) {
                _Init ("UIColor", uuid);
            } else {
                _uuid = null;
            }
        }

        /// <summary>
        /// True when instances of the native UIColor class respond to init. It works as a probe
        /// that the class is available at runtime, without creating an instance.
        /// </summary>
        public static bool ClassExists {
            get {
                return InstancesRespondToSelector("init");
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// The components are passed through unchanged as floats. Nothing here checks their range,
        /// so values outside 0 to 1 reach the native initializer exactly as given.
        /// </summary>
        public UIColor(float red, float green, float blue, float alpha) : base(_IosBaseClass._newHelper)
        {
            string uuid = UP_UIColor_alloc_initWithRed_green_blue_alpha_ ("UIColor", red, green, blue, alpha);
            if (uuid != null && uuid.Length > 0) {
                _Init ("UIColor", uuid);
            } else {
                _uuid = null;
            }
        }

        /// <summary>
        /// This is the grayscale form: white sets a single brightness level and alpha sets the
        /// opacity. For example, (0.5f, 1f) asks for an opaque mid gray.
        /// </summary>
        public UIColor(float white, float alpha) : base(_IosBaseClass._newHelper)
        {
            string uuid = UP_UIColor_alloc_initWithWhite_alpha_ ("UIColor", white, alpha);
            if (uuid != null && uuid.Length > 0) {
                _Init ("UIColor", uuid);
            } else {
                _uuid = null;
            }
        }
        #endregion

        #region Static Methods
        /// <summary>
        /// Asks the native runtime about the UIColor class itself rather than about this wrapper's
        /// object, so it can be called before any instance exists.
        /// </summary>
        public static bool InstancesRespondToSelector(string selectorName)
        {
            return NSObject.UP_NSObject_instancesRespondToSelector("UIColor", selectorName);
        }

        /// <summary>
        /// Each named-color factory takes the same two steps. The native call returns a uuid, and
        /// _ObjectCache._Create maps that uuid to a UIColor wrapper. If the cache hands back an
        /// object of another type, the as cast yields null instead of throwing.
        /// </summary>
        public static UIColor BlackColor()
        {
            string uuid = UP_UIColor_blackColor();
            return _ObjectCache._Create(typeof(UIColor), uuid) as UIColor;
        }

        public static UIColor BlueColor()
        {
            string uuid = UP_UIColor_blueColor();
            return _ObjectCache._Create(typeof(UIColor), uuid) as UIColor;
        }

        public static UIColor BrownColor()
        {
            string uuid = UP_UIColor_brownColor();
            return _ObjectCache._Create(typeof(UIColor), uuid) as UIColor;
        }

        public static UIColor ClearColor()
        {
            string uuid = UP_UIColor_clearColor();
            return _ObjectCache._Create(typeof(UIColor), uuid) as UIColor;
        }

        /// <summary>
        /// Builds a color from hue, saturation, brightness and alpha rather than RGB. The four
        /// floats go to the native factory unchecked, and the returned uuid is then wrapped in the
        /// same way as the named colors.
        /// </summary>
        public static UIColor FromHSBA(float hue, float saturation, float brightness, float alpha)
        {
            string uuid = UP_UIColor_colorWithHue_saturation_brightness_alpha_(hue, saturation, brightness, alpha);
            return _ObjectCache._Create(typeof(UIColor), uuid) as UIColor;
        }

        public static UIColor CyanColor()
        {
            string uuid = UP_UIColor_cyanColor();
            return _ObjectCache._Create(typeof(UIColor), uuid) as UIColor;
        }

        public static UIColor DarkGrayColor()
        {
            string uuid = UP_UIColor_darkGrayColor();
            return _ObjectCache._Create(typeof(UIColor), uuid) as UIColor;
        }

        public static UIColor DarkTextColor()
        {
            string uuid = UP_UIColor_darkTextColor();
            return _ObjectCache._Create(typeof(UIColor), uuid) as UIColor;
        }

        public static UIColor GrayColor()
        {
            string uuid = UP_UIColor_grayColor();
            return _ObjectCache._Create(typeof(UIColor), uuid) as UIColor;
        }

        public static UIColor GreenColor()
        {
            string uuid = UP_UIColor_greenColor();
            return _ObjectCache._Create(typeof(UIColor), uuid) as UIColor;
        }

        public static UIColor GroupTableViewBackgroundColor()
        {
            string uuid = UP_UIColor_groupTableViewBackgroundColor();
            return _ObjectCache._Create(typeof(UIColor), uuid) as UIColor;
        }

        public static UIColor LightGrayColor()
        {
            string uuid = UP_UIColor_lightGrayColor();
            return _ObjectCache._Create(typeof(UIColor), uuid) as UIColor;
        }

        public static UIColor LightTextColor()
        {
            string uuid = UP_UIColor_lightTextColor();
            return _ObjectCache._Create(typeof(UIColor), uuid) as UIColor;
        }

        public static UIColor MagentaColor()
        {
            string uuid = UP_UIColor_magentaColor();
            return _ObjectCache._Create(typeof(UIColor), uuid) as UIColor;
        }

        public static UIColor OrangeColor()
        {
            string uuid = UP_UIColor_orangeColor();
            return _ObjectCache._Create(typeof(UIColor), uuid) as UIColor;
        }

        public static UIColor PurpleColor()
        {
            string uuid = UP_UIColor_purpleColor();
            return _ObjectCache._Create(typeof(UIColor), uuid) as UIColor;
        }

        public static UIColor RedColor()
        {
            string uuid = UP_UIColor_redColor();
            return _ObjectCache._Create(typeof(UIColor), uuid) as UIColor;
        }

        public static UIColor ScrollViewTexturedBackgroundColor()
        {
            string uuid = UP_UIColor_scrollViewTexturedBackgroundColor();
            return _ObjectCache._Create(typeof(UIColor), uuid) as UIColor;
        }

        public static UIColor UnderPageBackgroundColor()
        {
            string uuid = UP_UIColor_underPageBackgroundColor();
            return _ObjectCache._Create(typeof(UIColor), uuid) as UIColor;
        }

        public static UIColor ViewFlipsideBackgroundColor()
        {
            string uuid = UP_UIColor_viewFlipsideBackgroundColor();
            return _ObjectCache._Create(typeof(UIColor), uuid) as UIColor;
        }

        public static UIColor WhiteColor()
        {
            string uuid = UP_UIColor_whiteColor();
            return _ObjectCache._Create(typeof(UIColor), uuid) as UIColor;
        }

        public static UIColor YellowColor()
        {
            string uuid = UP_UIColor_yellowColor();
            return _ObjectCache._Create(typeof(UIColor), uuid) as UIColor;
        }
        #endregion

        #region Instance Methods
        /// <summary>
        /// Derives a new color that keeps this color's components but uses the given alpha. For
        /// example, RedColor().Color(0.5f) returns a separate wrapper for half-transparent red, and
        /// this wrapper keeps its own Uuid.
        /// </summary>
        public virtual UIColor Color(float alpha)
        {
            string uuid = UP_UIColor_colorWithAlphaComponent_(Uuid, alpha);
            return _ObjectCache._Create(typeof(UIColor), uuid) as UIColor;
        }

        /// <summary>
        /// Set, SetFill and SetStroke only forward this object's Uuid. They affect the current
        /// native graphics context, so what they change depends on which drawing is under way when
        /// they are called.
        /// </summary>
        public virtual void Set()
        {
            UP_UIColor_set(Uuid);
        }

        public virtual void SetFill()
        {
            UP_UIColor_setFill(Uuid);
        }

        public virtual void SetStroke()
        {
            UP_UIColor_setStroke(Uuid);
        }
        #endregion
    }
}
