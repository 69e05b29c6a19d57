/*
 * Wraps Foundation's NSLocale so managed code can use it. Every member forwards to a native
 * function and passes the wrapped object's Uuid as the handle. Native objects come back as uuids
 * and become wrappers through _ObjectCache._Create. Arrays and dictionaries come back as JSON and
 * are converted with _Serializer._Deserialize, while managed arguments are sent the other way
 * through _Serializer._Serialize. Instance members need a wrapper bound to a native object, from a
 * constructor or from a static factory such as CurrentLocale. The events subscribe through
 * NSNotificationCenter's default center, which keeps what later removal needs.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using TELREVIK.iOS.Native.Internals;
using TELREVIK.iOS.Native;

namespace TELREVIK.iOS.Native.Foundation
{
    public class NSLocale : NSObject
    {
        #region Externs

        /// <summary>
        /// The "__Internal" library name binds these entry points to native code linked into the
        /// app binary. Each string return holds an object uuid, a plain string or JSON, depending
        /// on how the wrapper below reads it.
        /// </summary>
        [DllImport("__Internal")]
		protected static extern string UP_NSLocale_autoupdatingCurrentLocale();

        [DllImport("__Internal")]
		protected static extern string UP_NSLocale_availableLocaleIdentifiers();

        [DllImport("__Internal")]
		protected static extern string UP_NSLocale_canonicalLanguageIdentifierFromString_(string aString);

        [DllImport("__Internal")]
		protected static extern string UP_NSLocale_canonicalLocaleIdentifierFromString_(string aString);

        /// <summary>
        /// The direction comes back as a raw uint, and CharacterDirection casts it to
        /// NSLocaleLanguageDirection without any check.
        /// </summary>
        [DllImport("__Internal")]
		protected static extern uint UP_NSLocale_characterDirectionForLanguage_(string isoLangCode);

        [DllImport("__Internal")]
		protected static extern string UP_NSLocale_commonISOCurrencyCodes();

        [DllImport("__Internal")]
		protected static extern string UP_NSLocale_componentsFromLocaleIdentifier_(string aString);

        [DllImport("__Internal")]
		protected static extern string UP_NSLocale_currentLocale();

        [DllImport("__Internal")]
		protected static extern string UP_NSLocale_ISOCountryCodes();

        [DllImport("__Internal")]
		protected static extern string UP_NSLocale_ISOCurrencyCodes();

        [DllImport("__Internal")]
		protected static extern string UP_NSLocale_ISOLanguageCodes();

        [DllImport("__Internal")]
		protected static extern uint UP_NSLocale_lineDirectionForLanguage_(string isoLangCode);

        [DllImport("__Internal")]
		protected static extern string UP_NSLocale_localeIdentifierFromComponents_(string dict);

        [DllImport("__Internal")]
		protected static extern string UP_NSLocale_localeIdentifierFromWindowsLocaleCode_(uint lcid);

        [DllImport("__Internal")]
		protected static extern string UP_NSLocale_preferredLanguages();

        [DllImport("__Internal")]
		protected static extern string UP_NSLocale_systemLocale();

        [DllImport("__Internal")]
		protected static extern uint UP_NSLocale_windowsLocaleCodeFromLocaleIdentifier_(string localeIdentifier);

        /// <summary>
        /// Key and value arrive here already serialized by DisplayName, not as raw strings.
        /// </summary>
        [DllImport("__Internal")]
        protected static extern string UP_NSLocale_displayNameForKey_value_(string objUuid, string key, string value);

        [DllImport("__Internal")]
        protected static extern string UP_NSLocale_alloc_initWithLocaleIdentifier_(string className, string aString);

        [DllImport("__Internal")]
        protected static extern string UP_NSLocale_localeIdentifier(string objUuid);

        [DllImport("__Internal")]
        protected static extern string UP_NSLocale_objectForKey_(string objUuid, string key);

        #endregion

        #region Constants

        /// <summary>
        /// Calendar identifier strings, separate from the key strings below. No member of this
        /// class uses them.
        /// </summary>
        public const string NSIslamicCalendar = "islamic";
        public const string NSChineseCalendar = "chinese";
        public const string NSJapaneseCalendar = "japanese";
        public const string NSPersianCalendar = "persian";
        public const string NSIndianCalendar = "indian";
        public const string NSRepublicOfChinaCalendar = "roc";
        public const string NSBuddhistCalendar = "buddhist";
        public const string NSISO8601Calendar = "iso8601";
        public const string NSHebrewCalendar = "hebrew";
        public const string NSIslamicCivilCalendar = "islamic-civil";
        public const string NSGregorianCalendar = "gregorian";
        /// <summary>
        /// Locale key strings. Most use the kCFLocale...Key form, while CurrencyCode and
        /// CollationIdentifier are short names.
        /// </summary>
        public const string CurrencyCode = "currency";
        public const string CollatorIdentifier = "kCFLocaleCollatorIdentifierKey";
        public const string AlternateQuotationBeginDelimiterKey = "kCFLocaleAlternateQuotationBeginDelimiterKey";
        public const string ExemplarCharacterSet = "kCFLocaleExemplarCharacterSetKey";
        public const string ScriptCode = "kCFLocaleScriptCodeKey";
        public const string LanguageCode = "kCFLocaleLanguageCodeKey";
        public const string Identifier = "kCFLocaleIdentifierKey";
        public const string MeasurementSystem = "kCFLocaleMeasurementSystemKey";
        public const string CollationIdentifier = "collation";
        public const string AlternateQuotationEndDelimiterKey = "kCFLocaleAlternateQuotationEndDelimiterKey";
        public const string UsesMetricSystem = "kCFLocaleUsesMetricSystemKey";
        public const string CountryCode = "kCFLocaleCountryCodeKey";
        public const string QuotationBeginDelimiterKey = "kCFLocaleQuotationBeginDelimiterKey";
        public const string Calendar = "kCFLocaleCalendarKey";
        public const string VariantCode = "kCFLocaleVariantCodeKey";
        public const string CurrencySymbol = "kCFLocaleCurrencySymbolKey";
        public const string DecimalSeparator = "kCFLocaleDecimalSeparatorKey";
        public const string QuotationEndDelimiterKey = "kCFLocaleQuotationEndDelimiterKey";
        public const string GroupingSeparator = "kCFLocaleGroupingSeparatorKey";
        /// <summary>
        /// The notification name that both CurrentLocaleDidChange events register for.
        /// </summary>
        public const string NSCurrentLocaleDidChangeNotification = "kCFLocaleCurrentLocaleDidChangeNotification";

        #endregion

        #region Events

        /// <summary>
        /// Subscribes through the default center with this locale as the sender, so the entry is
        /// keyed on this instance's Uuid. Removal must pass a delegate with the same method and
        /// target, because _RemoveObserver matches on name, sender uuid, method and target.
        /// </summary>
        public event EventHandler<NSNotificationEventArgs> CurrentLocaleDidChange
        {
            add 
            {
                NSNotificationCenter.DefaultCenter().AddObserver(NSCurrentLocaleDidChangeNotification, this, value);
            }
            remove
            {
                NSNotificationCenter.DefaultCenter().RemoveObserver(NSCurrentLocaleDidChangeNotification, this, value);
            }
        }

        /// <summary>
        /// Passes a null notification name, which Foundation's observer API treats as any name. The
        /// handler therefore fires for every notification posted with this locale as the object.
        /// </summary>
        public event EventHandler<NSNotificationEventArgs> AllNotifications
        {
            add 
            {
                NSNotificationCenter.DefaultCenter().AddObserver(null, this, value);
            }
            remove
            {
                NSNotificationCenter.DefaultCenter().RemoveObserver(null, this, value);
            }
        }

        #endregion
        #region Static Events

        /// <summary>
        /// Static events that pass a null sender, so the subscription is not tied to any one locale
        /// instance, unlike the instance events above.
        /// </summary>
        public static class AllInstances
        {
            public static event EventHandler<NSNotificationEventArgs> CurrentLocaleDidChange
            {
                add 
                {
                    NSNotificationCenter.DefaultCenter().AddObserver(NSCurrentLocaleDidChangeNotification, null, value);
                }
                remove
                {
                    NSNotificationCenter.DefaultCenter().RemoveObserver(NSCurrentLocaleDidChangeNotification, null, value);
                }
            }
        }

        #endregion
        #region Constructors

		/// <summary>
		/// Reading _CoreInit._initialized triggers _CoreInit's type initialization, if it has not
		/// run yet, before any NSLocale member is used. Only the read matters; the empty body does
		/// nothing.
		/// </summary>
		static NSLocale()
		{
		    if(_CoreInit._initialized) {}
		}

        /// <summary>
        /// Binds no native object here and leaves all setup to the base constructor.
        /// </summary>
        public NSLocale(_IosBaseClass._NewHelper helper) : base(helper)
        {
        }

        /// <summary>
        /// Wraps an existing native object identified by uuid instead of allocating a new one.
        /// </summary>
        public NSLocale(_IosBaseClass._NewHelper helper, string uuid) : base(helper)
        {
            _Init("NSLocale", uuid);
        }

        /// <summary>
        /// Allocates and inits a native NSLocale. If the returned uuid is null or empty, the
        /// wrapper stays unbound with _uuid null.
        /// </summary>
        public NSLocale() : base(_IosBaseClass._newHelper)
        {
            string uuid = _IosBaseClass.UP_NSObject_alloc_init("NSLocale");
            if(uuid != null && uuid.Length > 0)
                _Init("NSLocale", uuid);
            else
                _uuid = null;
        }

        /// <summary>
        /// True when native NSLocale instances answer "init", which serves as a runtime check that
        /// the class is available.
        /// </summary>
        public static bool ClassExists
        {
            get { return InstancesRespondToSelector("init"); }
        }

        /// <summary>
        /// Follows the same pattern as the parameterless constructor, but creates the native locale
        /// from an identifier string.
        /// </summary>
        public NSLocale(string aString) : base(_IosBaseClass._newHelper)
	    {
	        string uuid = UP_NSLocale_alloc_initWithLocaleIdentifier_("NSLocale", aString);
	        if(uuid != null && uuid.Length > 0)
	            _Init("NSLocale", uuid);
	        else
	            _uuid = null;
	    }
	
	    #endregion

        /// <summary>
        /// Chains three lookups. LocaleIdentifier gives this locale's identifier,
        /// WindowsLocaleCodeFromLocaleIdentifier maps it to a Windows locale code, and that uint is
        /// cast to int for the CultureInfo(int) constructor. That constructor throws
        /// CultureNotFoundException when the runtime has no culture for the code.
        /// </summary>
        public System.Globalization.CultureInfo ToCultureInfo()
        {
            return new System.Globalization.CultureInfo((int)WindowsLocaleCodeFromLocaleIdentifier(LocaleIdentifier()));
        }

        #region Static Methods

        public static bool InstancesRespondToSelector(string selectorName) { return NSObject.UP_NSObject_instancesRespondToSelector("NSLocale", selectorName); }

        /// <summary>
        /// CurrentLocale and SystemLocale follow the same pattern: take a native uuid and hand it
        /// to _ObjectCache._Create. The as cast yields null instead of throwing if the result is
        /// not an NSLocale.
        /// </summary>
        public static NSLocale AutoupdatingCurrentLocale()
        {
            string retObjUuid = UP_NSLocale_autoupdatingCurrentLocale();
            return _ObjectCache._Create(typeof(NSLocale), retObjUuid) as NSLocale;
        }

        /// <summary>
        /// The native side returns a JSON array. The as cast yields null if the deserialized value
        /// is not an object[]. Elements stay typed as object, so callers cast each one; the other
        /// list methods below behave the same way.
        /// </summary>
        public static object[] AvailableLocaleIdentifiers()
        {
            string json = UP_NSLocale_availableLocaleIdentifiers();
            return _Serializer._Deserialize(json) as object[];
        }

        public static string CanonicalLanguageIdentifier(string aString)
        {
            return UP_NSLocale_canonicalLanguageIdentifierFromString_(aString);
        }

        public static string CanonicalLocaleIdentifier(string aString)
        {
            return UP_NSLocale_canonicalLocaleIdentifierFromString_(aString);
        }

        /// <summary>
        /// The raw uint is cast to the enum without a range check, so an undefined value passes
        /// through unchanged. LineDirection does the same.
        /// </summary>
        public static NSLocaleLanguageDirection CharacterDirection(string isoLangCode)
        {
            return (NSLocaleLanguageDirection)UP_NSLocale_characterDirectionForLanguage_(isoLangCode);
        }

        public static object[] CommonISOCurrencyCodes()
        {
            string json = UP_NSLocale_commonISOCurrencyCodes();
            return _Serializer._Deserialize(json) as object[];
        }

        /// <summary>
        /// Returns null when the JSON does not deserialize to a Dictionary&lt;object, object&gt;.
        /// </summary>
        public static Dictionary<object, object> ComponentsFromLocaleIdentifier(string aString)
        {
            string json = UP_NSLocale_componentsFromLocaleIdentifier_(aString);
            return _Serializer._Deserialize(json) as Dictionary<object, object>;
        }

        public static NSLocale CurrentLocale()
        {
            string retObjUuid = UP_NSLocale_currentLocale();
            return _ObjectCache._Create(typeof(NSLocale), retObjUuid) as NSLocale;
        }

        public static object[] ISOCountryCodes()
        {
            string json = UP_NSLocale_ISOCountryCodes();
            return _Serializer._Deserialize(json) as object[];
        }

        public static object[] ISOCurrencyCodes()
        {
            string json = UP_NSLocale_ISOCurrencyCodes();
            return _Serializer._Deserialize(json) as object[];
        }

        public static object[] ISOLanguageCodes()
        {
            string json = UP_NSLocale_ISOLanguageCodes();
            return _Serializer._Deserialize(json) as object[];
        }

        public static NSLocaleLanguageDirection LineDirection(string isoLangCode)
        {
            return (NSLocaleLanguageDirection)UP_NSLocale_lineDirectionForLanguage_(isoLangCode);
        }

        /// <summary>
        /// Works in the opposite direction to ComponentsFromLocaleIdentifier: the dictionary is
        /// serialized to JSON before the native call builds the identifier.
        /// </summary>
        public static string LocaleIdentifierFromComponents(Dictionary<object, object> dict)
        {
            string json = _Serializer._Serialize(dict);
            return UP_NSLocale_localeIdentifierFromComponents_(json);
        }

        /// <summary>
        /// The lcid is passed through unchanged, and WindowsLocaleCodeFromLocaleIdentifier performs
        /// the reverse mapping.
        /// </summary>
        public static string LocaleIdentifierFromWindowsLocaleCode(uint lcid)
        {
            return UP_NSLocale_localeIdentifierFromWindowsLocaleCode_(lcid);
        }

        public static object[] PreferredLanguages()
        {
            string json = UP_NSLocale_preferredLanguages();
            return _Serializer._Deserialize(json) as object[];
        }

        public static NSLocale SystemLocale()
        {
            string retObjUuid = UP_NSLocale_systemLocale();
            return _ObjectCache._Create(typeof(NSLocale), retObjUuid) as NSLocale;
        }

        public static uint WindowsLocaleCodeFromLocaleIdentifier(string localeIdentifier)
        {
            return UP_NSLocale_windowsLocaleCodeFromLocaleIdentifier_(localeIdentifier);
        }
        #endregion
        #region Methods

        /// <summary>
        /// Both key and value go through _Serializer._Serialize, so even a string key is sent in
        /// serialized form. this.Uuid tells the native side which locale to ask.
        /// </summary>
        public virtual string DisplayName(object key, object value)
        {
            return UP_NSLocale_displayNameForKey_value_(this.Uuid, _Serializer._Serialize(key), _Serializer._Serialize(value));
        }
        
        public virtual string LocaleIdentifier()
        {
            return UP_NSLocale_localeIdentifier(this.Uuid);
        }
        
        /// <summary>
        /// The key is serialized the same way as in DisplayName. The result is whatever the JSON
        /// deserializes to, so the caller must cast it.
        /// </summary>
        public virtual object Object(object key)
        {
            string json = UP_NSLocale_objectForKey_(this.Uuid, _Serializer._Serialize(key));
            return _Serializer._Deserialize(json);
        }
        
        #endregion
    }
}
