/*
 * Wraps a native NSCalendar for C# callers. Each instance holds a string uuid that names its
 * native counterpart, and every method forwards that uuid plus converted arguments to a native
 * function. Returned native objects arrive as uuid strings and are turned into wrappers by
 * _ObjectCache._Create. Returned ranges arrive as serialized strings that _Serializer turns into
 * NSRange values. DateTime values cross the boundary as seconds since 1970-01-01 UTC and come back
 * converted to local time.
 */
using UnityEngine;
using System;
using TELREVIK.iOS.Native.Internals;

namespace TELREVIK.iOS.Native.Foundation
{
    /* @cond HIDDEN */

    public class NSCalendar : NSObject
    {

#region Externs

        /// <summary>
        /// Each extern binds to a native symbol of the same name that is linked into the app
        /// itself, which is what the "__Internal" library name selects on iOS. The objUuid
        /// parameter names the native calendar an instance call acts on.
        /// </summary>
        [System.Runtime.InteropServices.DllImport ("__Internal", EntryPoint="UP_NSCalendar_autoupdatingCurrentCalendar")]
        protected extern static string UP_NSCalendar_autoupdatingCurrentCalendar ();


        [System.Runtime.InteropServices.DllImport ("__Internal", EntryPoint="UP_NSCalendar_currentCalendar")]
        protected extern static string UP_NSCalendar_currentCalendar ();


        [System.Runtime.InteropServices.DllImport ("__Internal", EntryPoint="UP_NSCalendar_calendarIdentifier")]
        protected extern static string UP_NSCalendar_calendarIdentifier (string objUuid);


        /// <summary>
        /// unitFlags is a raw bitmask and date is seconds since the 1970 UTC epoch; the result is
        /// the uuid of a new components object.
        /// </summary>
        [System.Runtime.InteropServices.DllImport ("__Internal", EntryPoint="UP_NSCalendar_components_fromDate_")]
        protected extern static string UP_NSCalendar_components_fromDate_ (string objUuid, uint unitFlags, double date);


        /// <summary>
        /// Both dates use the same epoch-seconds form, and opts travels unchanged as a raw uint.
        /// </summary>
        [System.Runtime.InteropServices.DllImport ("__Internal", EntryPoint="UP_NSCalendar_components_fromDate_toDate_options_")]
        protected extern static string UP_NSCalendar_components_fromDate_toDate_options_ (string objUuid, uint unitFlags, double startingDate, double resultDate, uint opts);


        /// <summary>
        /// comps is a components uuid; the double result is epoch seconds, which callers turn back
        /// into a DateTime.
        /// </summary>
        [System.Runtime.InteropServices.DllImport ("__Internal", EntryPoint="UP_NSCalendar_dateByAddingComponents_toDate_options_")]
        protected extern static double UP_NSCalendar_dateByAddingComponents_toDate_options_ (string objUuid, string comps, double date, uint opts);


        [System.Runtime.InteropServices.DllImport ("__Internal", EntryPoint="UP_NSCalendar_dateFromComponents_")]
        protected extern static double UP_NSCalendar_dateFromComponents_ (string objUuid, string comps);


        [System.Runtime.InteropServices.DllImport ("__Internal", EntryPoint="UP_NSCalendar_firstWeekday")]
        protected extern static uint UP_NSCalendar_firstWeekday (string objUuid);


        /// <summary>
        /// The class name goes first so the native side knows which class to alloc before
        /// initialising it with ident.
        /// </summary>
        [System.Runtime.InteropServices.DllImport ("__Internal", EntryPoint="UP_NSCalendar_alloc_initWithCalendarIdentifier_")]
        protected extern static string UP_NSCalendar_alloc_initWithCalendarIdentifier_ (string className, string ident);


        [System.Runtime.InteropServices.DllImport ("__Internal", EntryPoint="UP_NSCalendar_locale")]
        protected extern static string UP_NSCalendar_locale (string objUuid);


        [System.Runtime.InteropServices.DllImport ("__Internal", EntryPoint="UP_NSCalendar_maximumRangeOfUnit_")]
        protected extern static string UP_NSCalendar_maximumRangeOfUnit_ (string objUuid, uint unit);


        [System.Runtime.InteropServices.DllImport ("__Internal", EntryPoint="UP_NSCalendar_minimumDaysInFirstWeek")]
        protected extern static uint UP_NSCalendar_minimumDaysInFirstWeek (string objUuid);


        [System.Runtime.InteropServices.DllImport ("__Internal", EntryPoint="UP_NSCalendar_minimumRangeOfUnit_")]
        protected extern static string UP_NSCalendar_minimumRangeOfUnit_ (string objUuid, uint unit);


        [System.Runtime.InteropServices.DllImport ("__Internal", EntryPoint="UP_NSCalendar_ordinalityOfUnit_inUnit_forDate_")]
        protected extern static uint UP_NSCalendar_ordinalityOfUnit_inUnit_forDate_ (string objUuid, uint smaller, uint larger, double date);


        [System.Runtime.InteropServices.DllImport ("__Internal", EntryPoint="UP_NSCalendar_rangeOfUnit_inUnit_forDate_")]
        protected extern static string UP_NSCalendar_rangeOfUnit_inUnit_forDate_ (string objUuid, uint smaller, uint larger, double date);


        [System.Runtime.InteropServices.DllImport ("__Internal", EntryPoint="UP_NSCalendar_setFirstWeekday_")]
        protected extern static void UP_NSCalendar_setFirstWeekday_ (string objUuid, uint weekday);


        [System.Runtime.InteropServices.DllImport ("__Internal", EntryPoint="UP_NSCalendar_setLocale_")]
        protected extern static void UP_NSCalendar_setLocale_ (string objUuid, string locale);


        [System.Runtime.InteropServices.DllImport ("__Internal", EntryPoint="UP_NSCalendar_setMinimumDaysInFirstWeek_")]
        protected extern static void UP_NSCalendar_setMinimumDaysInFirstWeek_ (string objUuid, uint mdw);


        [System.Runtime.InteropServices.DllImport ("__Internal", EntryPoint="UP_NSCalendar_setTimeZone_")]
        protected extern static void UP_NSCalendar_setTimeZone_ (string objUuid, string tz);


        [System.Runtime.InteropServices.DllImport ("__Internal", EntryPoint="UP_NSCalendar_timeZone")]
        protected extern static string UP_NSCalendar_timeZone (string objUuid);


        /// <summary>
        /// Reading _CoreInit._initialized touches that class, so its static setup, if any, has run
        /// by the time NSCalendar is first used.
        /// </summary>
        static NSCalendar() {
            // prevents beforefieldinit
            if (_CoreInit._initialized) {
            }
        }


        /// <summary>
        /// Builds a wrapper with no native object behind it; unlike the uuid overload, it never
        /// calls _Init.
        /// </summary>
        public NSCalendar (_IosBaseClass._NewHelper helper) : base(helper) {
        }


        /// <summary>
        /// Wraps a native object that already exists under uuid instead of allocating a new one.
        /// </summary>
        public NSCalendar (_IosBaseClass._NewHelper helper, string uuid) : base(helper) {
            _Init ("NSCalendar", uuid);
        }


        public NSCalendar() : base(_IosBaseClass._newHelper) {
            string uuid = _IosBaseClass.UP_NSObject_alloc_init ("NSCalendar");
            // A null or empty uuid means allocation produced nothing, so _Init is skipped and
            // _uuid stays null.
            if (uuid != null && uuid.Length > 0) {
                _Init ("NSCalendar", uuid);
            } else {
                _uuid = null;
                return;
            }
       }


        /// <summary>
        /// Asks the native runtime whether NSCalendar instances respond to the init selector.
        /// </summary>
        public static bool ClassExists {
            get {
                return InstancesRespondToSelector ("init");
            }
        }


        public NSCalendar(string ident) : base(_IosBaseClass._newHelper) {
            string uuid = UP_NSCalendar_alloc_initWithCalendarIdentifier_ ("NSCalendar", ident);
            // Same failure rule as the parameterless constructor: no uuid, no _Init, and _uuid
            // left null.
            if (uuid != null && uuid.Length > 0) {
                _Init ("NSCalendar", uuid);
            } else {
                _uuid = null;
                return;
            }
       }


        public static bool InstancesRespondToSelector(string selectorName) {
            return NSObject.UP_NSObject_instancesRespondToSelector ("NSCalendar", selectorName);
        }

#endregion

#region Static methods

        /// <summary>
        /// Foundation's autoupdating calendar follows later changes to the user's settings, while
        /// CurrentCalendar below returns a snapshot; both are wrapped from the uuid the native side
        /// returns.
        /// </summary>
        public static NSCalendar AutoupdatingCurrentCalendar() {
            string uuid = UP_NSCalendar_autoupdatingCurrentCalendar();


            return _ObjectCache._Create(typeof(NSCalendar), uuid) as NSCalendar;
        }


        public static NSCalendar CurrentCalendar() {
            string uuid = UP_NSCalendar_currentCalendar();


            return _ObjectCache._Create(typeof(NSCalendar), uuid) as NSCalendar;
        }


        /// <summary>
        /// The native string is returned as it comes; it is an identifier value here, not an object
        /// uuid.
        /// </summary>
        public virtual string CalendarIdentifier() {
            return UP_NSCalendar_calendarIdentifier(Uuid);
        }


        public virtual NSDateComponents Components(uint unitFlags, DateTime date) {
            // The date is moved to UTC first, so local and UTC inputs for the same instant give
            // the same number. For example, 1970-01-02 00:00 UTC becomes 86400.0. The Unspecified
            // kind of the epoch value does not affect the subtraction.
            string uuid = UP_NSCalendar_components_fromDate_(Uuid, unitFlags, (date.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds);


            return _ObjectCache._Create(typeof(NSDateComponents), uuid) as NSDateComponents;
        }


        public virtual NSDateComponents Components(uint unitFlags, DateTime startingDate, DateTime resultDate, uint opts) {
            // Each date is converted separately. For example, a start of 86400.0 and a result of
            // 172800.0 describe dates one day apart.
            string uuid = UP_NSCalendar_components_fromDate_toDate_options_(Uuid, unitFlags, (startingDate.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds, (resultDate.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds, opts);


            return _ObjectCache._Create(typeof(NSDateComponents), uuid) as NSDateComponents;
        }


        public virtual DateTime DateByAddingComponents(NSDateComponents comps, DateTime date, uint opts) {
            // A null comps sends an empty string in place of a uuid. The native seconds are added
            // to the epoch, and ToLocalTime treats that Unspecified-kind value as UTC. For
            // example, 3600.0 becomes 01:00 UTC shown in the device's time zone.
            return new DateTime(1970, 1, 1).AddSeconds(UP_NSCalendar_dateByAddingComponents_toDate_options_(Uuid, (comps == null) ? "" : comps.Uuid, (date.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds, opts)).ToLocalTime();
        }


        public virtual DateTime Date(NSDateComponents comps) {
            // Follows the same null rule and the same conversion back to local time as
            // DateByAddingComponents.
            return new DateTime(1970, 1, 1).AddSeconds(UP_NSCalendar_dateFromComponents_(Uuid, (comps == null) ? "" : comps.Uuid)).ToLocalTime();
        }


        public virtual uint FirstWeekday() {
            return UP_NSCalendar_firstWeekday(Uuid);
        }


        /// <summary>
        /// The native locale comes back as a uuid and is wrapped as NSLocale.
        /// </summary>
        public virtual NSLocale Locale() {
            string uuid = UP_NSCalendar_locale(Uuid);


            return _ObjectCache._Create(typeof(NSLocale), uuid) as NSLocale;
        }


        public virtual NSRange MaximumRangeOfUnit(NSCalendarUnit unit) {
            // The enum is passed as its raw uint value.
            string range = UP_NSCalendar_maximumRangeOfUnit_(Uuid, (uint) unit);


            // The cast unboxes the deserialized value, so it throws if the string does not decode
            // to an NSRange.
            return (NSRange) _Serializer._Deserialize(range);
        }


        public virtual uint MinimumDaysInFirstWeek() {
            return UP_NSCalendar_minimumDaysInFirstWeek(Uuid);
        }


        public virtual NSRange MinimumRangeOfUnit(NSCalendarUnit unit) {
            string range = UP_NSCalendar_minimumRangeOfUnit_(Uuid, (uint) unit);


            // Decoded exactly as in MaximumRangeOfUnit, with the same cast requirement.
            return (NSRange) _Serializer._Deserialize(range);
        }


        public virtual uint OrdinalityOfUnit(NSCalendarUnit smaller, NSCalendarUnit larger, DateTime date) {
            // Both units go as raw uint values, and the date goes as epoch seconds measured from
            // UTC.
            return UP_NSCalendar_ordinalityOfUnit_inUnit_forDate_(Uuid, (uint) smaller, (uint) larger, (date.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds);
        }


        public virtual NSRange RangeOfUnit(NSCalendarUnit smaller, NSCalendarUnit larger, DateTime date) {
            string range = UP_NSCalendar_rangeOfUnit_inUnit_forDate_(Uuid, (uint) smaller, (uint) larger, (date.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds);


            // The native range string is decoded the same way as the minimum and maximum ranges.
            return (NSRange) _Serializer._Deserialize(range);
        }


        public virtual void SetFirstWeekday(uint weekday) {
            UP_NSCalendar_setFirstWeekday_(Uuid, weekday);
        }


        public virtual void SetLocale(NSLocale locale) {
            // A null locale is sent as an empty string rather than a uuid.
            UP_NSCalendar_setLocale_(Uuid, (locale == null) ? "" : locale.Uuid);
        }


        public virtual void SetMinimumDaysInFirstWeek(uint mdw) {
            UP_NSCalendar_setMinimumDaysInFirstWeek_(Uuid, mdw);
        }


        public virtual void SetTimeZone(NSTimeZone tz) {
            // A null time zone is sent as an empty string, just as in SetLocale.
            UP_NSCalendar_setTimeZone_(Uuid, (tz == null) ? "" : tz.Uuid);
        }


        public virtual NSTimeZone TimeZone() {
            // The native zone comes back as a uuid and is wrapped as NSTimeZone.
            string uuid = UP_NSCalendar_timeZone(Uuid);


            return _ObjectCache._Create(typeof(NSTimeZone), uuid) as NSTimeZone;
        }

#endregion

#region Lambdas

#endregion
    }

    /* @endcond */

}
