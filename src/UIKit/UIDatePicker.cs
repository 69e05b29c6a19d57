/*
 * Wraps a native UIKit date picker and converts between .NET DateTime values and the native form,
 * a double count of seconds since the Unix epoch. Object-valued properties such as calendar,
 * locale and time zone cross the boundary as uuids. Their getters wrap the returned uuid through
 * _ObjectCache._Create, and their setters send the value's Uuid, or an empty string for null.
 * Every property and SetDate reads or writes the native picker directly through its Uuid, so the
 * wrapper stores nothing.
 */
using System;
using System.Runtime.InteropServices;
using TELREVIK.iOS.Native.Foundation;
using TELREVIK.iOS.Native.Internals;

namespace TELREVIK.iOS.Native.UIKit {
    public class UIDatePicker : UIControl
    {
        #region External PInvoke declarations
        [DllImport ("__Internal")]
        protected static extern string UP_UIDatePicker_get_calendar(string objUuid);

        [DllImport ("__Internal")]
        protected static extern void UP_UIDatePicker_set_calendar(string objUuid, string value);

        [DllImport ("__Internal")]
        protected static extern double UP_UIDatePicker_get_countDownDuration(string objUuid);

        [DllImport ("__Internal")]
        protected static extern void UP_UIDatePicker_set_countDownDuration(string objUuid, double value);

        [DllImport ("__Internal")]
        protected static extern double UP_UIDatePicker_get_date(string objUuid);

        [DllImport ("__Internal")]
        protected static extern void UP_UIDatePicker_set_date(string objUuid, double value);

        [DllImport ("__Internal")]
        protected static extern int UP_UIDatePicker_get_datePickerMode(string objUuid);

        [DllImport ("__Internal")]
        protected static extern void UP_UIDatePicker_set_datePickerMode(string objUuid, int value);

        [DllImport ("__Internal")]
        protected static extern string UP_UIDatePicker_get_locale(string objUuid);

        [DllImport ("__Internal")]
        protected static extern void UP_UIDatePicker_set_locale(string objUuid, string value);

        [DllImport ("__Internal")]
        protected static extern double UP_UIDatePicker_get_maximumDate(string objUuid);

        [DllImport ("__Internal")]
        protected static extern void UP_UIDatePicker_set_maximumDate(string objUuid, double value);

        [DllImport ("__Internal")]
        protected static extern double UP_UIDatePicker_get_minimumDate(string objUuid);

        [DllImport ("__Internal")]
        protected static extern void UP_UIDatePicker_set_minimumDate(string objUuid, double value);

        [DllImport ("__Internal")]
        protected static extern int UP_UIDatePicker_get_minuteInterval(string objUuid);

        [DllImport ("__Internal")]
        protected static extern void UP_UIDatePicker_set_minuteInterval(string objUuid, int value);

        [DllImport ("__Internal")]
        protected static extern string UP_UIDatePicker_get_timeZone(string objUuid);

        [DllImport ("__Internal")]
        protected static extern void UP_UIDatePicker_set_timeZone(string objUuid, string value);

        [DllImport ("__Internal")]
        protected static extern void UP_UIDatePicker_setDate_animated_(string objUuid, double date, bool animated);
        #endregion

        #region Construction
        /// <summary>
        /// Reading _CoreInit._initialized forces its static setup to run before UIDatePicker is
        /// first used.
        /// </summary>
        static UIDatePicker() {
            if (_CoreInit._initialized) {}
        }

        public UIDatePicker(_IosBaseClass._NewHelper helper) : base(helper) {}

        public UIDatePicker(_IosBaseClass._NewHelper helper, string uuid) : base(helper) {
            _Init("UIDatePicker", uuid);
        }

        // Constructor
        public UIDatePicker() : base(_IosBaseClass._newHelper)
        {
            string uuid = _IosBaseClass.UP_NSObject_alloc_init ("UIDatePicker");
            if (uuid != null && uuid.Length > 0) {
                _Init ("UIDatePicker", uuid);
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
        public virtual NSCalendar calendar {
            get {
                // The returned uuid is mapped to an NSCalendar wrapper. If the cache gives back
                // another type, the as cast yields null.
                string calendarUuid = UP_UIDatePicker_get_calendar (Uuid);
                return _ObjectCache._Create(typeof(NSCalendar), calendarUuid) as NSCalendar;
            }
            set {
                // A null calendar is sent as an empty string instead of a uuid, because the native
                // entry point takes a string.
                UP_UIDatePicker_set_calendar (Uuid, (value != null ? value.Uuid : ""));
            }
        }

        /// <summary>
        /// The value is passed through as a double with no conversion, unlike the DateTime
        /// properties below.
        /// </summary>
        public virtual double countDownDuration {
            get {
                return UP_UIDatePicker_get_countDownDuration (Uuid);
            }
            set {
                UP_UIDatePicker_set_countDownDuration (Uuid, value);
            }
        }

        public virtual DateTime date {
            get {
                // The native seconds are added to the epoch, which has DateTimeKind.Unspecified,
                // and ToLocalTime treats an unspecified value as UTC. For example, a native value
                // of 3600 becomes one hour past the epoch in UTC and is then shifted to the
                // machine's local zone.
                return new DateTime(1970, 1, 1).AddSeconds(UP_UIDatePicker_get_date(Uuid)).ToLocalTime();
            }
            set {
                // ToUniversalTime treats a Local or Unspecified value as local time before the
                // epoch is subtracted, so only a value with Kind Utc is sent as given. For
                // example, a UTC time 90 seconds past the epoch sends 90.0. Fractional seconds
                // survive in the double.
                UP_UIDatePicker_set_date (Uuid, (value.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds);
            }
        }

        public virtual UIDatePickerMode datePickerMode {
            get {
                // The native int is cast to UIDatePickerMode without any check that it matches a
                // defined member.
                return (UIDatePickerMode)UP_UIDatePicker_get_datePickerMode (Uuid);
            }
            set {
                UP_UIDatePicker_set_datePickerMode (Uuid, (int)value);
            }
        }

        public virtual NSLocale locale {
            get {
                string localeUuid = UP_UIDatePicker_get_locale (Uuid);
                return _ObjectCache._Create(typeof(NSLocale), localeUuid) as NSLocale;
            }
            set {
                UP_UIDatePicker_set_locale (Uuid, (value != null ? value.Uuid : ""));
            }
        }

        /// <summary>
        /// maximumDate and minimumDate use the same epoch-seconds conversion as date, so the same
        /// DateTimeKind rules apply when they are set.
        /// </summary>
        public virtual DateTime maximumDate {
            get {
                return new DateTime(1970, 1, 1).AddSeconds(UP_UIDatePicker_get_maximumDate(Uuid)).ToLocalTime();
            }
            set {
                UP_UIDatePicker_set_maximumDate (Uuid, (value.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds);
            }
        }

        public virtual DateTime minimumDate {
            get {
                return new DateTime(1970, 1, 1).AddSeconds(UP_UIDatePicker_get_minimumDate(Uuid)).ToLocalTime();
            }
            set {
                UP_UIDatePicker_set_minimumDate (Uuid, (value.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds);
            }
        }

        /// <summary>
        /// The value is passed as a raw int, and nothing here checks its range.
        /// </summary>
        public virtual int minuteInterval {
            get {
                return UP_UIDatePicker_get_minuteInterval (Uuid);
            }
            set {
                UP_UIDatePicker_set_minuteInterval (Uuid, value);
            }
        }

        public virtual NSTimeZone timeZone {
            get {
                string timeZoneUuid = UP_UIDatePicker_get_timeZone (Uuid);
                return _ObjectCache._Create(typeof(NSTimeZone), timeZoneUuid) as NSTimeZone;
            }
            set {
                // A null time zone is sent as an empty string, as with calendar and locale.
                UP_UIDatePicker_set_timeZone (Uuid, (value != null ? value.Uuid : ""));
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Allocates through UIView's initWithFrame entry point with the class name "UIDatePicker",
        /// after the Rect has been serialized. A null or empty uuid leaves the wrapper unbound.
        /// </summary>
        public UIDatePicker(UnityEngine.Rect frame) : base(_IosBaseClass._newHelper)
        {
            string uuid = UIView.UP_UIView_alloc_initWithFrame_ ("UIDatePicker", _Serializer._Serialize (frame));
            if (uuid != null && uuid.Length > 0) {
                _Init ("UIDatePicker", uuid);
            } else {
                _uuid = null;
            }
        }
        #endregion

        #region Static Methods
        public static bool InstancesRespondToSelector(string selectorName)
        {
            return NSObject.UP_NSObject_instancesRespondToSelector("UIDatePicker", selectorName);
        }
        #endregion

        #region Instance Methods
        /// <summary>
        /// Sends the same epoch-seconds conversion as the date setter, together with the animated
        /// flag, so the native picker moves to the new date with or without animation.
        /// </summary>
        public virtual void SetDate(DateTime date, bool animated)
        {
            UP_UIDatePicker_setDate_animated_(Uuid, (date.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds, animated);
        }
        #endregion
    }
}
