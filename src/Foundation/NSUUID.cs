/*
 * Wraps a native NSUUID by its uuid handle. The constructors allocate the native object and
 * register the wrapper via _Init, UUID() wraps an instance created on the native side through
 * _ObjectCache, and UUIDString() reads its text form back across the bridge.
 */
using TELREVIK.iOS.Native.Internals;
using System.Runtime.InteropServices;
using TELREVIK.Utils;
using TELREVIK.Core;
using UnityEngine;
namespace TELREVIK.iOS.Native.Foundation {
   public class NSUUID : NSObject {
     /// <summary>
     /// Touching this field forces _CoreInit's static constructor, and with it CoreXT._Init, to run
     /// first.
     /// </summary>
     static NSUUID() {
            if (_CoreInit._initialized) {
            }
        }
        [DllImport("__Internal")]
        protected static extern string UP_NSUUID_UUID();

        [DllImport("__Internal")]
        protected static extern string UP_NSUUID_alloc_initWithUUIDString_(string className, string aString);

        [DllImport("__Internal")]
        protected static extern string UP_NSUUID_UUIDString(string objUuid);

        public NSUUID(_IosBaseClass._NewHelper helper) : base(helper) {
        }
        public NSUUID(_IosBaseClass._NewHelper helper, string uuid) : base(helper) {
            _Init("NSUUID", uuid);
        }
        public NSUUID() : base(_newHelper) {
                    string uuid = UP_NSObject_alloc_init("NSUUID");
                    if (uuid != null && uuid.Length > 0) {
                        _Init("NSUUID", uuid);
                    } else {
                        _uuid = null;
                    }
        }

        public static bool ClassExists {
            get {
                return InstancesRespondToSelector("init");
            }
        }

        public NSUUID(string aString) : base(_newHelper) {
                    // If the native side returns no uuid for aString, _uuid stays null and the
                    // wrapper is not cached, so later calls pass a null handle.
                    string uuid = UP_NSUUID_alloc_initWithUUIDString_("NSUUID", aString);
                    if (uuid != null && uuid.Length > 0) {
                        _Init("NSUUID", uuid);
                    } else {
                        _uuid = null;
                    }
        }

        public static new bool InstancesRespondToSelector(string selectorName) {
            return NSObject.UP_NSObject_instancesRespondToSelector("NSUUID", selectorName);
        }
        public static NSUUID UUID() {
            string ret = UP_NSUUID_UUID();
            // Reuses the live wrapper for the returned uuid if there is one; an empty result gives
            // null.
            return _ObjectCache._Create(typeof(NSUUID), ret) as NSUUID;
        }
        public virtual string UUIDString() {
            return UP_NSUUID_UUIDString(Uuid);
        }

    }
}
