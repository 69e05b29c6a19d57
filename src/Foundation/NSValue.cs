/*
 * Boxes Unity-side geometry and range values in a native NSValue and reads them back. Each static
 * Value overload serializes its argument with _Serializer, sends the string to a native factory,
 * and wraps the returned uuid through _ObjectCache. Each getter sends this wrapper's uuid and
 * deserializes the returned string into the matching C# type. Matrix4x4 is paired with the
 * CGAffineTransform calls, Vector2 with CGPoint and Rect with CGRect.
 */
using TELREVIK.iOS.Native.Internals;
using System.Runtime.InteropServices;
using TELREVIK.Utils;
using TELREVIK.Core;
using UnityEngine;
namespace TELREVIK.iOS.Native.Foundation {
   public class NSValue : NSObject {
     /// <summary>
     /// Reading this field runs _CoreInit's static constructor before NSValue is used.
     /// </summary>
     static NSValue() {
            if (_CoreInit._initialized) {
            }
        }
        [DllImport("__Internal")]
        protected static extern string UP_NSValue_valueWithCGAffineTransform_(string transform);

        [DllImport("__Internal")]
        protected static extern string UP_NSValue_valueWithCGPoint_(string point);

        [DllImport("__Internal")]
        protected static extern string UP_NSValue_valueWithCGRect_(string rect);

        [DllImport("__Internal")]
        protected static extern string UP_NSValue_valueWithCGSize_(string size);

        [DllImport("__Internal")]
        protected static extern string UP_NSValue_valueWithNonretainedObject_(string anObject);

        [DllImport("__Internal")]
        protected static extern string UP_NSValue_valueWithRange_(string range);

        [DllImport("__Internal")]
        protected static extern string UP_NSValue_CGAffineTransformValue(string objUuid);

        [DllImport("__Internal")]
        protected static extern string UP_NSValue_CGPointValue(string objUuid);

        [DllImport("__Internal")]
        protected static extern string UP_NSValue_CGRectValue(string objUuid);

        [DllImport("__Internal")]
        protected static extern string UP_NSValue_CGSizeValue(string objUuid);

        [DllImport("__Internal")]
        protected static extern bool UP_NSValue_isEqualToValue_(string objUuid, string value);

        [DllImport("__Internal")]
        protected static extern string UP_NSValue_nonretainedObjectValue(string objUuid);

        [DllImport("__Internal")]
        protected static extern string UP_NSValue_rangeValue(string objUuid);

        public NSValue(_IosBaseClass._NewHelper helper) : base(helper) {
        }
        public NSValue(_IosBaseClass._NewHelper helper, string uuid) : base(helper) {
            _Init("NSValue", uuid);
        }
        /// <summary>
        /// A failed allocation leaves _uuid null and keeps the wrapper out of the cache rather than
        /// throwing.
        /// </summary>
        public NSValue() : base(_newHelper) {
                    string uuid = UP_NSObject_alloc_init("NSValue");
                    if (uuid != null && uuid.Length > 0) {
                        _Init("NSValue", uuid);
                    } else {
                        _uuid = null;
                    }
        }

        public static bool ClassExists {
            get {
                return InstancesRespondToSelector("init");
            }
        }

        public static new bool InstancesRespondToSelector(string selectorName) {
            return NSObject.UP_NSObject_instancesRespondToSelector("NSValue", selectorName);
        }
        /// <summary>
        /// A null or empty uuid from the native factory makes this overload, like the other Value
        /// overloads, return null.
        /// </summary>
        public static NSValue Value(Matrix4x4 transform) {
            string ret = UP_NSValue_valueWithCGAffineTransform_(_Serializer._Serialize(transform));
            return _ObjectCache._Create(typeof(NSValue), ret) as NSValue;
        }
        public static NSValue Value(Vector2 point) {
            string ret = UP_NSValue_valueWithCGPoint_(_Serializer._Serialize(point));
            return _ObjectCache._Create(typeof(NSValue), ret) as NSValue;
        }
        public static NSValue Value(Rect rect) {
            string ret = UP_NSValue_valueWithCGRect_(_Serializer._Serialize(rect));
            return _ObjectCache._Create(typeof(NSValue), ret) as NSValue;
        }
        public static NSValue Value(Size size) {
            string ret = UP_NSValue_valueWithCGSize_(_Serializer._Serialize(size));
            return _ObjectCache._Create(typeof(NSValue), ret) as NSValue;
        }
        /// <summary>
        /// Overload resolution sends Matrix4x4, Vector2, Rect, Size and NSRange arguments to their
        /// own overloads. Anything else, including NSValue and strings, lands here and goes to the
        /// non-retained-object factory.
        /// </summary>
        public static NSValue Value(object anObject) {
            string ret = UP_NSValue_valueWithNonretainedObject_(_Serializer._Serialize(anObject));
            return _ObjectCache._Create(typeof(NSValue), ret) as NSValue;
        }
        public static NSValue Value(NSRange range) {
            string ret = UP_NSValue_valueWithRange_(_Serializer._Serialize(range));
            return _ObjectCache._Create(typeof(NSValue), ret) as NSValue;
        }
        public virtual Matrix4x4 CGAffineTransformValue() {
            // The cast unboxes the deserialized object, so a null result or an object of another
            // type throws instead of giving a default value.
            return (Matrix4x4)_Serializer._Deserialize(UP_NSValue_CGAffineTransformValue(Uuid));
        }
        public virtual Vector2 CGPointValue() {
            return (Vector2)_Serializer._Deserialize(UP_NSValue_CGPointValue(Uuid));
        }
        public virtual Rect CGRectValue() {
            return (Rect)_Serializer._Deserialize(UP_NSValue_CGRectValue(Uuid));
        }
        public virtual Size CGSizeValue() {
            return (Size)_Serializer._Deserialize(UP_NSValue_CGSizeValue(Uuid));
        }
        public virtual bool IsEqualToValue(NSValue value) {
            // A null value crosses as an empty uuid string.
            return UP_NSValue_isEqualToValue_(Uuid, (value != null ? value.Uuid : ""));
        }
        public virtual NSValue NonretainedObjectValue() {
            string ret = UP_NSValue_nonretainedObjectValue(Uuid);
            // If a live wrapper of another class already holds that uuid, _Create returns it and
            // the as-cast turns it into null.
            return _ObjectCache._Create(typeof(NSValue), ret) as NSValue;
        }
        public virtual NSRange RangeValue() {
            string __ret = UP_NSValue_rangeValue(Uuid);
            // Like the other getters, this unboxing cast throws when deserialization gives null.
            return (NSRange)_Serializer._Deserialize(__ret);
        }

    }
}
