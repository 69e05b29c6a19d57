/*
 * Wraps Foundation's NSNotification. Factory methods create native notifications from a name, an
 * object and optional user info, with the object and user info serialized to JSON. Accessors read
 * the name, object and user info back through the wrapper's Uuid. NSNotificationCenter's callback
 * wraps each delivered notification in this type before calling observers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using TELREVIK.iOS.Native.Internals;
using TELREVIK.iOS.Native;

namespace TELREVIK.iOS.Native.Foundation
{
    public class NSNotification : NSObject
    {
        #region Externs

        [DllImport("__Internal")]
        protected static extern string UP_NSNotification_notificationWithName_object_(string aName, string anObject);

        [DllImport("__Internal")]
        protected static extern string UP_NSNotification_notificationWithName_object_userInfo_(string aName, string anObject, string aUserInfo);

        [DllImport("__Internal")]
        protected static extern string UP_NSNotification_name(string objUuid);

        [DllImport("__Internal")]
        protected static extern string UP_NSNotification_object(string objUuid);

        [DllImport("__Internal")]
        protected static extern string UP_NSNotification_userInfo(string objUuid);

        #endregion

        #region Constructors

		/// <summary>
		/// Triggers _CoreInit's type initialization by reading its field, in the same way as the
		/// other wrappers.
		/// </summary>
		static NSNotification()
		{
		    if(_CoreInit._initialized) {}
		}

        public NSNotification(_IosBaseClass._NewHelper helper) : base(helper)
        {
        }

        public NSNotification(_IosBaseClass._NewHelper helper, string uuid) : base(helper)
        {
            _Init("NSNotification", uuid);
        }

        /// <summary>
        /// A null or empty uuid from the native allocator leaves the wrapper unbound, with _uuid
        /// null.
        /// </summary>
        public NSNotification() : base(_IosBaseClass._newHelper)
        {
            string uuid = _IosBaseClass.UP_NSObject_alloc_init("NSNotification");
            if(uuid != null && uuid.Length > 0)
                _Init("NSNotification", uuid);
            else
                _uuid = null;
        }

        public static bool ClassExists
        {
            get { return InstancesRespondToSelector("init"); }
        }

	    #endregion

        #region Static Methods

        public static bool InstancesRespondToSelector(string selectorName) { return NSObject.UP_NSObject_instancesRespondToSelector("NSNotification", selectorName); }

        /// <summary>
        /// anObject is sent in serialized form rather than by Uuid. The native notification's uuid
        /// is then wrapped through _ObjectCache._Create.
        /// </summary>
        public static NSNotification Notification(string aName, object anObject)
        {
            string retObjUuid = UP_NSNotification_notificationWithName_object_(aName, _Serializer._Serialize(anObject));
            return _ObjectCache._Create(typeof(NSNotification), retObjUuid) as NSNotification;
        }

        /// <summary>
        /// Works like the two-argument form, except that the user info dictionary is also
        /// serialized to JSON.
        /// </summary>
        public static NSNotification Notification(string aName, object anObject, Dictionary<object, object> aUserInfo)
        {
            string retObjUuid = UP_NSNotification_notificationWithName_object_userInfo_(aName, _Serializer._Serialize(anObject), _Serializer._Serialize(aUserInfo));
            return _ObjectCache._Create(typeof(NSNotification), retObjUuid) as NSNotification;
        }

        #endregion

        #region Methods

        public virtual string Name()
        {
            return UP_NSNotification_name(this.Uuid);
        }

        /// <summary>
        /// The result's type depends on what the returned JSON deserializes to, not on the type the
        /// poster passed in.
        /// </summary>
        public virtual object Object()
        {
            string json = UP_NSNotification_object(this.Uuid);
            return _Serializer._Deserialize(json);
        }

        /// <summary>
        /// Returns null when the JSON does not deserialize to a Dictionary&lt;object, object&gt;.
        /// </summary>
        public virtual Dictionary<object, object> UserInfo()
        {
            string json = UP_NSNotification_userInfo(this.Uuid);
            return _Serializer._Deserialize(json) as Dictionary<object, object>;
        }

        #endregion
    }
}
