/*
 * Wraps native Foundation objects for managed code. Each wrapper holds a string handle in _uuid,
 * every instance call passes that handle to an exported native function, and a null handle marks a
 * nil object. Most constructors allocate natively by class name and bind the returned handle with
 * _Init. Calls that return native objects wrap the handle through _ObjectCache._Create instead.
 * Other arguments and results cross the boundary as strings made by _Serializer. Managed delegates
 * are registered with _CallbackCache and reach native code as a string, and calls back from native
 * code come through static helpers that unpack the arguments and invoke the delegate.
 */
namespace TELREVIK.iOS.Native.Foundation
{
   

    /// <summary>
    /// Base wrapper: its selector checks and key-value calls all go through the handle in _uuid
    /// inherited from _IosBaseClass.
    /// </summary>
    public class NSObject : TELREVIK.iOS.Native.Internals._IosBaseClass
    {
        /// <summary>
        /// Passes the shared _newHelper up and does not call _Init, so a subclass constructor can
        /// bind the handle under its own class name instead of "NSObject".
        /// </summary>
        public NSObject (TELREVIK.iOS.Native.Internals._IosBaseClass._NewHelper helper) : base (TELREVIK.iOS.Native.Internals._IosBaseClass._newHelper)
        {}

        /// <summary>
        /// Wraps an existing native object by binding the given handle under the class name
        /// "NSObject".
        /// </summary>
        public NSObject(TELREVIK.iOS.Native.Internals._IosBaseClass._NewHelper helper, string uuid) : base(TELREVIK.iOS.Native.Internals._IosBaseClass._newHelper)
        {
            _Init("NSObject", uuid);
        }

        /// <summary>
        /// Allocates and initializes a new native NSObject. A null or empty handle from the native
        /// side leaves _uuid null, so IsNil reports true and the wrapper does not carry an empty
        /// handle.
        /// </summary>
        public NSObject() : base(TELREVIK.iOS.Native.Internals._IosBaseClass._newHelper)
        {
            string uuid = TELREVIK.iOS.Native.Internals._IosBaseClass.UP_NSObject_alloc_init("NSObject");
            if (uuid != null && uuid.Length > 0) _Init("NSObject", uuid); else _uuid = null;
        }
        /// <summary>
        /// A wrapper is nil exactly when its handle is null, as a failed allocation leaves it.
        /// </summary>
        public bool IsNil { get { return _uuid == null; } }
        /// <summary>
        /// Checks class availability by asking whether instances of NSObject respond to "init".
        /// Each subclass redeclares this property so that name lookup reaches its own
        /// InstancesRespondToSelector and class name.
        /// </summary>
        public static bool ClassExists { get { return InstancesRespondToSelector("init"); } }

        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSObject_respondsToSelector")]
        private static extern bool UP_NSObject_respondsToSelector(string objUuid, string selectorName);

        /// <summary>
        /// Sends the current handle as it is, so for a nil wrapper the native side receives null.
        /// </summary>
        public bool RespondsToSelector(string selectorName)
        {
            return UP_NSObject_respondsToSelector(_uuid, selectorName);
        }

        /// <summary>
        /// Protected so that subclasses can call it with their own class name, as their
        /// InstancesRespondToSelector methods do.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSObject_instancesRespondToSelector")]
        protected static extern bool UP_NSObject_instancesRespondToSelector(string className, string selectorName);

        public static bool InstancesRespondToSelector(string selectorName)
        {
            return UP_NSObject_instancesRespondToSelector("NSObject", selectorName);
        }

        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSObject_setValue_forKey_")]
        private static extern void UP_NSObject_setValue_forKey_(string objUuid, string valueJson, string key);

        /// <summary>
        /// The value crosses as the string _Serializer produces for it, alongside the key, so it
        /// reaches native code in that form and not as a managed object.
        /// </summary>
        public void SetValueForKey(object value, string key)
        {
            UP_NSObject_setValue_forKey_(_uuid, TELREVIK.iOS.Native.Internals._Serializer._Serialize(value), key);
        }

        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSObject_valueForKey_")]
        private static extern string UP_NSObject_valueForKey_(string objUuid, string key);

        /// <summary>
        /// Reverses SetValueForKey's path: the native result string is passed to
        /// _Serializer._Deserialize, so the returned object's type is whatever that produces.
        /// </summary>
        public object ValueForKey(string key)
        {
            return TELREVIK.iOS.Native.Internals._Serializer._Deserialize(UP_NSObject_valueForKey_(_uuid, key));
        }
    }

    

    /// <summary>
    /// Wraps an operation queue. AddOperation hands a managed Action to native code through
    /// _CallbackCache, and native code invokes it through the static callback below.
    /// </summary>
    public class NSOperationQueue : TELREVIK.iOS.Native.Foundation.NSObject
    {
        /// <summary>
        /// Reading _CoreInit._initialized forces _CoreInit's type initialization before this class
        /// is first used, and the empty body discards the value. The other wrapper classes below
        /// repeat the same line.
        /// </summary>
        static NSOperationQueue() { if (TELREVIK.iOS.Native.Internals._CoreInit._initialized) { } }        
        /// <summary>
        /// Passes the helper straight to NSObject, which binds nothing, so binding is left to the
        /// caller or a further subclass.
        /// </summary>
        public NSOperationQueue (TELREVIK.iOS.Native.Internals._IosBaseClass._NewHelper helper) : base (helper)
        {}

        /// <summary>
        /// Binds an existing native handle under "NSOperationQueue". NSObject's helper constructor
        /// runs first and binds nothing, so only this class name is recorded.
        /// </summary>
        public NSOperationQueue(TELREVIK.iOS.Native.Internals._IosBaseClass._NewHelper helper, string uuid) : base(helper)
        {
            _Init("NSOperationQueue", uuid);
        }

        /// <summary>
        /// Uses the same allocation pattern as NSObject() with this class name, and a failed
        /// allocation yields a nil wrapper.
        /// </summary>
        public NSOperationQueue() : base(TELREVIK.iOS.Native.Internals._IosBaseClass._newHelper)
        {
            string uuid = TELREVIK.iOS.Native.Internals._IosBaseClass.UP_NSObject_alloc_init("NSOperationQueue");
            if (uuid != null && uuid.Length > 0) _Init("NSOperationQueue", uuid); else _uuid = null;
        }
        /// <summary>
        /// Resolves to this class's InstancesRespondToSelector, so the check is made for
        /// NSOperationQueue rather than NSObject.
        /// </summary>
        public static bool ClassExists { get { return InstancesRespondToSelector("init"); } }
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSOperationQueue_addOperationWithBlock_")]
        protected static extern void UP_NSOperationQueue_addOperationWithBlock_(string objUuid, string block /* System.Action */);
        
        /// <summary>
        /// Holds one delegate instance, created when the class initializes and passed to every
        /// registration made by AddOperation.
        /// </summary>
        private static TELREVIK.iOS.Native.Internals._CallbackCache.HelperDelegate _addOperationWithBlock__block_callbackHelper = _addOperationWithBlock__block_callback;
        /// <summary>
        /// A null block is sent as an empty string instead of being registered. Otherwise the block
        /// is stored with this queue as its owner, and the string _Add returns is sent in its
        /// place. This method uses Uuid rather than _uuid.
        /// </summary>
        public virtual void AddOperation(System.Action block)
        {
            UP_NSOperationQueue_addOperationWithBlock_(Uuid, block != null ? TELREVIK.iOS.Native.Internals._CallbackCache._Add(_addOperationWithBlock__block_callbackHelper, block, this) : "");
        }
        
        /// <summary>
        /// Runs when native code calls back. The stored delegate arrives as a plain Delegate, and
        /// args goes unused because Action takes no arguments. The as-cast yields null for any
        /// other delegate type, and invoking null throws NullReferenceException. Returns null
        /// because there is no result to send back.
        /// </summary>
        private static object _addOperationWithBlock__block_callback(System.Delegate _callbackGeneric, System.Collections.Generic.Dictionary<string, object> args)
        {
            System.Action _callback = _callbackGeneric as System.Action;
            _callback();
            return null;
            
        }
        
        /// <summary>
        /// Hides NSObject's version so that the native check uses "NSOperationQueue" as the class
        /// name.
        /// </summary>
        public static bool InstancesRespondToSelector(string selectorName)
        {
            return NSObject.UP_NSObject_instancesRespondToSelector("NSOperationQueue", selectorName);
        }
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSOperationQueue_mainQueue")]
        protected static extern string UP_NSOperationQueue_mainQueue(/* TELREVIK.iOS.Native.Foundation.NSOperationQueue */);
        
        /// <summary>
        /// Wraps the native main-queue handle through _ObjectCache._Create. The as-cast gives null
        /// if the cache returns anything other than an NSOperationQueue.
        /// </summary>
        public static TELREVIK.iOS.Native.Foundation.NSOperationQueue MainQueue()
        {
            string _ret_temp = UP_NSOperationQueue_mainQueue();
            return TELREVIK.iOS.Native.Internals._ObjectCache._Create(typeof(TELREVIK.iOS.Native.Foundation.NSOperationQueue), _ret_temp) as TELREVIK.iOS.Native.Foundation.NSOperationQueue;
            
        }
        
        
    }

    

    /// <summary>
    /// Wraps predicates built from a managed function, a format string with arguments, or a
    /// constant bool, and evaluates them against serialized objects.
    /// </summary>
    public class NSPredicate : TELREVIK.iOS.Native.Foundation.NSObject
    {
        static NSPredicate() { if (TELREVIK.iOS.Native.Internals._CoreInit._initialized) { } }        
        public NSPredicate (TELREVIK.iOS.Native.Internals._IosBaseClass._NewHelper helper) : base (helper)
        {}

        public NSPredicate(TELREVIK.iOS.Native.Internals._IosBaseClass._NewHelper helper, string uuid) : base(helper)
        {
            _Init("NSPredicate", uuid);
        }

        public NSPredicate() : base(TELREVIK.iOS.Native.Internals._IosBaseClass._newHelper)
        {
            string uuid = TELREVIK.iOS.Native.Internals._IosBaseClass.UP_NSObject_alloc_init("NSPredicate");
            if (uuid != null && uuid.Length > 0) _Init("NSPredicate", uuid); else _uuid = null;
        }
        public static bool ClassExists { get { return InstancesRespondToSelector("init"); } }
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSPredicate_predicateWithBlock_")]
        protected static extern string UP_NSPredicate_predicateWithBlock_(string block /* System.Func<object, System.Collections.Generic.Dictionary<object, object>, bool> */);
        
        /// <summary>
        /// Shared helper delegate that every block-predicate registration reuses.
        /// </summary>
        private static TELREVIK.iOS.Native.Internals._CallbackCache.HelperDelegate _predicateWithBlock__block_callbackHelper = _predicateWithBlock__block_callback;
        /// <summary>
        /// Bridges a native evaluation back to the managed function. "evaluatedObject" and
        /// "bindings" are read from args and deserialized, and a missing key throws
        /// KeyNotFoundException. Bindings that do not deserialize to Dictionary&lt;object,
        /// object&gt; reach the function as null. The bool result is serialized before it is
        /// returned, so native code receives the serializer's string and not a raw bool.
        /// </summary>
        private static object _predicateWithBlock__block_callback(System.Delegate _callbackGeneric, System.Collections.Generic.Dictionary<string, object> args)
        {
            System.Func<object, System.Collections.Generic.Dictionary<object, object>, bool> _callback = _callbackGeneric as System.Func<object, System.Collections.Generic.Dictionary<object, object>, bool>;
            object evaluatedObject = TELREVIK.iOS.Native.Internals._Serializer._Deserialize(args["evaluatedObject"]);
            System.Collections.Generic.Dictionary<object, object> bindings = TELREVIK.iOS.Native.Internals._Serializer._Deserialize(args["bindings"]) as System.Collections.Generic.Dictionary<object, object>;
            return TELREVIK.iOS.Native.Internals._Serializer._Serialize(_callback(evaluatedObject, bindings));
            
        }
        
        /// <summary>
        /// Registers the function with a null owner because the method is static, and a null
        /// function is sent as an empty string. The handle of the new native predicate is wrapped
        /// through _ObjectCache.
        /// </summary>
        public static TELREVIK.iOS.Native.Foundation.NSPredicate Predicate(System.Func<object, System.Collections.Generic.Dictionary<object, object>, bool> block)
        {
            string _ret_temp = UP_NSPredicate_predicateWithBlock_(block != null ? TELREVIK.iOS.Native.Internals._CallbackCache._Add(_predicateWithBlock__block_callbackHelper, block, null) : "");
            return TELREVIK.iOS.Native.Internals._ObjectCache._Create(typeof(TELREVIK.iOS.Native.Foundation.NSPredicate), _ret_temp) as TELREVIK.iOS.Native.Foundation.NSPredicate;
            
        }
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSPredicate_predicateWithFormat_argumentArray_")]
        protected static extern string UP_NSPredicate_predicateWithFormat_argumentArray_(string predicateFormat, string arguments /* object[] */);
        
        /// <summary>
        /// The whole arguments array crosses as one serialized string, not element by element.
        /// </summary>
        public static TELREVIK.iOS.Native.Foundation.NSPredicate Predicate(string predicateFormat, object[] arguments)
        {
            string _ret_temp = UP_NSPredicate_predicateWithFormat_argumentArray_(predicateFormat, TELREVIK.iOS.Native.Internals._Serializer._Serialize(arguments));
            return TELREVIK.iOS.Native.Internals._ObjectCache._Create(typeof(TELREVIK.iOS.Native.Foundation.NSPredicate), _ret_temp) as TELREVIK.iOS.Native.Foundation.NSPredicate;
            
        }
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSPredicate_predicateWithValue_")]
        protected static extern string UP_NSPredicate_predicateWithValue_(bool value /* bool */);
        
        /// <summary>
        /// Builds a predicate from a constant, and the bool is passed directly with no
        /// serialization.
        /// </summary>
        public static TELREVIK.iOS.Native.Foundation.NSPredicate Predicate(bool value)
        {
            string _ret_temp = UP_NSPredicate_predicateWithValue_(value);
            return TELREVIK.iOS.Native.Internals._ObjectCache._Create(typeof(TELREVIK.iOS.Native.Foundation.NSPredicate), _ret_temp) as TELREVIK.iOS.Native.Foundation.NSPredicate;
            
        }
        
        /// <summary>
        /// Uses "NSPredicate" as the class name, and ClassExists above resolves to this method.
        /// </summary>
        public static bool InstancesRespondToSelector(string selectorName)
        {
            return NSObject.UP_NSObject_instancesRespondToSelector("NSPredicate", selectorName);
        }
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSPredicate_evaluateWithObject_")]
        protected static extern bool UP_NSPredicate_evaluateWithObject_(string objUuid, string anObject /* object */);
        
        /// <summary>
        /// The candidate crosses as the string _Serializer makes of it, and the native bool result
        /// comes back directly.
        /// </summary>
        public virtual bool Evaluate(object anObject)
        {
            return UP_NSPredicate_evaluateWithObject_(Uuid, TELREVIK.iOS.Native.Internals._Serializer._Serialize(anObject));
            
        }
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSPredicate_evaluateWithObject_substitutionVariables_")]
        protected static extern bool UP_NSPredicate_evaluateWithObject_substitutionVariables_(string objUuid, string anObject /* object */, string bindings /* System.Collections.Generic.Dictionary<object, object> */);
        
        /// <summary>
        /// The object and the bindings are serialized separately, each as its own string argument.
        /// </summary>
        public virtual bool Evaluate(object anObject, System.Collections.Generic.Dictionary<object, object> bindings)
        {
            return UP_NSPredicate_evaluateWithObject_substitutionVariables_(Uuid, TELREVIK.iOS.Native.Internals._Serializer._Serialize(anObject), TELREVIK.iOS.Native.Internals._Serializer._Serialize(bindings));
            
        }
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSPredicate_predicateFormat")]
        protected static extern string UP_NSPredicate_predicateFormat(string objUuid);
        
        /// <summary>
        /// This parameterless instance overload shares its name with the static factories, but it
        /// returns the predicate's format string and not a predicate.
        /// </summary>
        public virtual string Predicate()
        {
            return UP_NSPredicate_predicateFormat(Uuid);
            
        }
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSPredicate_predicateWithSubstitutionVariables_")]
        protected static extern string UP_NSPredicate_predicateWithSubstitutionVariables_(string objUuid, string variables /* System.Collections.Generic.Dictionary<object, object> */);
        
        /// <summary>
        /// Instance overload: sends the serialized variables along with this predicate's handle and
        /// wraps the handle that native code returns as a new NSPredicate.
        /// </summary>
        public virtual TELREVIK.iOS.Native.Foundation.NSPredicate Predicate(System.Collections.Generic.Dictionary<object, object> variables)
        {
            string _ret_temp = UP_NSPredicate_predicateWithSubstitutionVariables_(Uuid, TELREVIK.iOS.Native.Internals._Serializer._Serialize(variables));
            return TELREVIK.iOS.Native.Internals._ObjectCache._Create(typeof(TELREVIK.iOS.Native.Foundation.NSPredicate), _ret_temp) as TELREVIK.iOS.Native.Foundation.NSPredicate;
            
        }
    }

    

    

    /// <summary>
    /// Value pair for a native range, with its own JSON form for crossing the native boundary.
    /// Equality compares both fields.
    /// </summary>
    public struct NSRange
    {
        public uint location;
        public uint length;
        
        /// <summary>
        /// Both parameters default to 0, so NSRange(4) gives location 4 and length 0.
        /// </summary>
        public NSRange (uint location = 0, uint length = 0)
        {
            this.location = location;
            this.length = length;
        }
        
        /// <summary>
        /// Builds the JSON by hand. For example, location 3 and length 5 give
        /// {"location":3,"length":5}, and unsigned values need neither quoting nor sign handling.
        /// </summary>
        public string _Serialize()
        {
            return "{\"location\":" + location + ",\"length\":" + length + "}";
        }
        
        /// <summary>
        /// Accepts either a JSON string, which Json.Deserialize parses, or an already parsed
        /// dictionary. Each field goes through Convert.ChangeType to uint, so numbers stored as
        /// other numeric types are accepted. A negative or too large value throws
        /// OverflowException, and a missing key throws KeyNotFoundException. Input that is not a
        /// dictionary leaves dict null, and the first lookup then throws NullReferenceException.
        /// </summary>
        public static TELREVIK.iOS.Native.Foundation.NSRange _Deserialize(object json)
        {
            System.Collections.Generic.Dictionary<string, object> dict = (json is string ? TELREVIK.Utils.Json.Deserialize(json as string) : json) as System.Collections.Generic.Dictionary<string, object>;
            uint location = (uint)System.Convert.ChangeType(dict["location"], typeof(uint));
            uint length = (uint)System.Convert.ChangeType(dict["length"], typeof(uint));
            return new TELREVIK.iOS.Native.Foundation.NSRange(location, length);
        }
        
        /// <summary>
        /// Location 3 and length 5 give "(location:3, length:5)".
        /// </summary>
        public override string ToString()
        {
            return string.Format("(location:{0}, length:{1})", location, length);
        }
        
        /// <summary>
        /// uint.GetHashCode returns the value itself, so location 3 and length 5 give 3 ^ (5
        /// &lt;&lt; 2) = 3 ^ 20 = 23. Swapped, (5, 3) gives 5 ^ 12 = 9, so in this case the shift
        /// keeps the two orders apart, where a plain XOR would not.
        /// </summary>
        public override int GetHashCode()
        {
            return (location.GetHashCode() << 0) ^ (length.GetHashCode() << 2);
        }
    
        /// <summary>
        /// Null or any value that is not an NSRange gives false. Otherwise both fields must match,
        /// the same rule that == applies.
        /// </summary>
        public override bool Equals(object other)
        {
            if (!(other is NSRange))
                return false;
            
            NSRange rhs = (NSRange)other;
        
            return location.Equals(rhs.location) && length.Equals(rhs.length);
        }
        
        public static bool operator==(NSRange lhs, NSRange rhs)
        {
            return lhs.location == rhs.location && lhs.length == rhs.length;
        }
        
        /// <summary>
        /// Returns true when the locations differ or the lengths differ, which is exactly the
        /// negation of ==.
        /// </summary>
        public static bool operator!=(NSRange lhs, NSRange rhs)
        {
            return lhs.location != rhs.location || !(lhs.length == rhs.length);
        }
    }

    

    /// <summary>
    /// Wraps a time zone. Static calls read or change the process-wide zones and the abbreviation
    /// table, instance calls query one zone, and the events forward to the default notification
    /// center.
    /// </summary>
    public class NSTimeZone : TELREVIK.iOS.Native.Foundation.NSObject
    {

        #region notifications

        /// <summary>
        /// Subscribes the handler to the system-time-zone change notification, with this instance
        /// as the observed object. Removal forwards the same name, object and handler.
        /// </summary>
        public event System.EventHandler<TELREVIK.iOS.Native.Foundation.NSNotificationEventArgs> SystemTimeZoneDidChange {
            add { TELREVIK.iOS.Native.Foundation.NSNotificationCenter.DefaultCenter().AddObserver(TELREVIK.iOS.Native.Foundation.NSTimeZone.NSSystemTimeZoneDidChangeNotification, this, value); }
            remove { TELREVIK.iOS.Native.Foundation.NSNotificationCenter.DefaultCenter().RemoveObserver(TELREVIK.iOS.Native.Foundation.NSTimeZone.NSSystemTimeZoneDidChangeNotification, this, value); }
        }
        /// <summary>
        /// Passes null in place of a notification name, so unlike SystemTimeZoneDidChange it is not
        /// tied to one notification. The observed object is still this instance.
        /// </summary>
        public event System.EventHandler<TELREVIK.iOS.Native.Foundation.NSNotificationEventArgs> AllNotifications {
            add { TELREVIK.iOS.Native.Foundation.NSNotificationCenter.DefaultCenter().AddObserver(null, this, value); }
            remove { TELREVIK.iOS.Native.Foundation.NSNotificationCenter.DefaultCenter().RemoveObserver(null, this, value); }
        }
        /// <summary>
        /// Native notification name used by both SystemTimeZoneDidChange events.
        /// </summary>
        public const string NSSystemTimeZoneDidChangeNotification = "kCFTimeZoneSystemTimeZoneDidChangeNotification";

        /// <summary>
        /// These events pass null as the observed object, so a subscription here is not bound to
        /// any one NSTimeZone wrapper.
        /// </summary>
        public static class AllInstances
        {
            public static event System.EventHandler<TELREVIK.iOS.Native.Foundation.NSNotificationEventArgs> SystemTimeZoneDidChange {
                add { TELREVIK.iOS.Native.Foundation.NSNotificationCenter.DefaultCenter().AddObserver(TELREVIK.iOS.Native.Foundation.NSTimeZone.NSSystemTimeZoneDidChangeNotification, null, value); }
                remove { TELREVIK.iOS.Native.Foundation.NSNotificationCenter.DefaultCenter().RemoveObserver(TELREVIK.iOS.Native.Foundation.NSTimeZone.NSSystemTimeZoneDidChangeNotification, null, value); }
            }
        }
        #endregion

        static NSTimeZone() { if (TELREVIK.iOS.Native.Internals._CoreInit._initialized) { } }        
        public NSTimeZone (TELREVIK.iOS.Native.Internals._IosBaseClass._NewHelper helper) : base (helper)
        {}

        public NSTimeZone(TELREVIK.iOS.Native.Internals._IosBaseClass._NewHelper helper, string uuid) : base(helper)
        {
            _Init("NSTimeZone", uuid);
        }

        public NSTimeZone() : base(TELREVIK.iOS.Native.Internals._IosBaseClass._newHelper)
        {
            string uuid = TELREVIK.iOS.Native.Internals._IosBaseClass.UP_NSObject_alloc_init("NSTimeZone");
            if (uuid != null && uuid.Length > 0) _Init("NSTimeZone", uuid); else _uuid = null;
        }
        public static bool ClassExists { get { return InstancesRespondToSelector("init"); } }
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSTimeZone_abbreviationDictionary")]
        protected static extern string UP_NSTimeZone_abbreviationDictionary(/* System.Collections.Generic.Dictionary<object, object> */);
        
        /// <summary>
        /// The native table comes back as one serialized string. If it does not deserialize to
        /// Dictionary&lt;object, object&gt;, the result is null.
        /// </summary>
        public static System.Collections.Generic.Dictionary<object, object> AbbreviationDictionary()
        {
            return TELREVIK.iOS.Native.Internals._Serializer._Deserialize(UP_NSTimeZone_abbreviationDictionary()) as System.Collections.Generic.Dictionary<object, object>;
            
        }
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSTimeZone_defaultTimeZone")]
        protected static extern string UP_NSTimeZone_defaultTimeZone(/* TELREVIK.iOS.Native.Foundation.NSTimeZone */);
        
        /// <summary>
        /// Wrapped through _ObjectCache like the other factories here, and a result that is not an
        /// NSTimeZone becomes null through the as-cast.
        /// </summary>
        public static TELREVIK.iOS.Native.Foundation.NSTimeZone DefaultTimeZone()
        {
            string _ret_temp = UP_NSTimeZone_defaultTimeZone();
            return TELREVIK.iOS.Native.Internals._ObjectCache._Create(typeof(TELREVIK.iOS.Native.Foundation.NSTimeZone), _ret_temp) as TELREVIK.iOS.Native.Foundation.NSTimeZone;
            
        }
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSTimeZone_knownTimeZoneNames")]
        protected static extern string UP_NSTimeZone_knownTimeZoneNames(/* System.Object */);
        
        /// <summary>
        /// The names arrive as one serialized string and are returned as object[], not string[].
        /// Any other deserialized shape yields null.
        /// </summary>
        public static object[] KnownTimeZoneNames()
        {
            return TELREVIK.iOS.Native.Internals._Serializer._Deserialize(UP_NSTimeZone_knownTimeZoneNames()) as object[];
            
        }
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSTimeZone_localTimeZone")]
        protected static extern string UP_NSTimeZone_localTimeZone(/* TELREVIK.iOS.Native.Foundation.NSTimeZone */);
        
        public static TELREVIK.iOS.Native.Foundation.NSTimeZone LocalTimeZone()
        {
            string _ret_temp = UP_NSTimeZone_localTimeZone();
            return TELREVIK.iOS.Native.Internals._ObjectCache._Create(typeof(TELREVIK.iOS.Native.Foundation.NSTimeZone), _ret_temp) as TELREVIK.iOS.Native.Foundation.NSTimeZone;
            
        }
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSTimeZone_resetSystemTimeZone")]
        protected static extern void UP_NSTimeZone_resetSystemTimeZone();
        
        public static void ResetSystemTimeZone()
        {
            UP_NSTimeZone_resetSystemTimeZone();
            
        }
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSTimeZone_setAbbreviationDictionary_")]
        protected static extern void UP_NSTimeZone_setAbbreviationDictionary_(string dict /* System.Collections.Generic.Dictionary<object, object> */);

        /// <summary>
        /// The dictionary is serialized into one string before the native setter receives it.
        /// </summary>
        public static void SetAbbreviationDictionary(System.Collections.Generic.Dictionary<object, object> dict)
        {
            UP_NSTimeZone_setAbbreviationDictionary_(TELREVIK.iOS.Native.Internals._Serializer._Serialize(dict));
            
        }
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSTimeZone_setDefaultTimeZone_")]
        protected static extern void UP_NSTimeZone_setDefaultTimeZone_(string aTimeZone /* TELREVIK.iOS.Native.Foundation.NSTimeZone */);

        /// <summary>
        /// A null zone is sent as an empty string rather than a null handle.
        /// </summary>
        public static void SetDefaultTimeZone(TELREVIK.iOS.Native.Foundation.NSTimeZone aTimeZone)
        {
            UP_NSTimeZone_setDefaultTimeZone_(aTimeZone != null ? aTimeZone.Uuid : "");
            
        }
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSTimeZone_systemTimeZone")]
        protected static extern string UP_NSTimeZone_systemTimeZone(/* TELREVIK.iOS.Native.Foundation.NSTimeZone */);
        
        public static TELREVIK.iOS.Native.Foundation.NSTimeZone SystemTimeZone()
        {
            string _ret_temp = UP_NSTimeZone_systemTimeZone();
            return TELREVIK.iOS.Native.Internals._ObjectCache._Create(typeof(TELREVIK.iOS.Native.Foundation.NSTimeZone), _ret_temp) as TELREVIK.iOS.Native.Foundation.NSTimeZone;
            
        }
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSTimeZone_timeZoneDataVersion")]
        protected static extern string UP_NSTimeZone_timeZoneDataVersion(/* System.String */);
        
        public static string TimeZoneDataVersion()
        {
            return UP_NSTimeZone_timeZoneDataVersion();
            
        }
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSTimeZone_timeZoneForSecondsFromGMT_")]
        protected static extern string UP_NSTimeZone_timeZoneForSecondsFromGMT_(int seconds);
        
        /// <summary>
        /// Builds a zone from an offset in seconds, for example 3600 for one hour ahead of GMT. It
        /// differs from the abbreviation overload only by parameter type.
        /// </summary>
        public static TELREVIK.iOS.Native.Foundation.NSTimeZone TimeZone(int seconds)
        {
            string _ret_temp = UP_NSTimeZone_timeZoneForSecondsFromGMT_(seconds);
            return TELREVIK.iOS.Native.Internals._ObjectCache._Create(typeof(TELREVIK.iOS.Native.Foundation.NSTimeZone), _ret_temp) as TELREVIK.iOS.Native.Foundation.NSTimeZone;
            
        }
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSTimeZone_timeZoneWithAbbreviation_")]
        protected static extern string UP_NSTimeZone_timeZoneWithAbbreviation_(string abbreviation);
        
        public static TELREVIK.iOS.Native.Foundation.NSTimeZone TimeZone(string abbreviation)
        {
            string _ret_temp = UP_NSTimeZone_timeZoneWithAbbreviation_(abbreviation);
            return TELREVIK.iOS.Native.Internals._ObjectCache._Create(typeof(TELREVIK.iOS.Native.Foundation.NSTimeZone), _ret_temp) as TELREVIK.iOS.Native.Foundation.NSTimeZone;
            
        }
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSTimeZone_alloc_initWithName_")]
        protected static extern string UP_NSTimeZone_alloc_initWithName_(string className, string tzName);
        
        /// <summary>
        /// Allocates by zone name through its own native entry point instead of
        /// UP_NSObject_alloc_init. A null or empty handle leaves the wrapper nil.
        /// </summary>
        public NSTimeZone(string tzName) : base(TELREVIK.iOS.Native.Internals._IosBaseClass._newHelper)
        {
            string uuid = UP_NSTimeZone_alloc_initWithName_("NSTimeZone", tzName);
            if (uuid != null && uuid.Length > 0) _Init("NSTimeZone", uuid); else _uuid = null;
        }
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSTimeZone_alloc_initWithName_data_")]
        protected static extern string UP_NSTimeZone_alloc_initWithName_data_(string className, string tzName, string aData /* TELREVIK.iOS.Native.Foundation.NSData */);
        
        /// <summary>
        /// Works like the name constructor but also sends the data object's handle, or an empty
        /// string when aData is null.
        /// </summary>
        public NSTimeZone(string tzName, TELREVIK.iOS.Native.Foundation.NSData aData) : base(TELREVIK.iOS.Native.Internals._IosBaseClass._newHelper)
        {
            string uuid = UP_NSTimeZone_alloc_initWithName_data_("NSTimeZone", tzName, aData != null ? aData.Uuid : "");
            if (uuid != null && uuid.Length > 0) _Init("NSTimeZone", uuid); else _uuid = null;
        }
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSTimeZone_abbreviation")]
        protected static extern string UP_NSTimeZone_abbreviation(string objUuid);
        
        public virtual string Abbreviation()
        {
            return UP_NSTimeZone_abbreviation(Uuid);
            
        }
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSTimeZone_abbreviationForDate_")]
        protected static extern string UP_NSTimeZone_abbreviationForDate_(string objUuid, double aDate /* System.DateTime */);
        
        /// <summary>
        /// Dates cross as seconds since the Unix epoch. ToUniversalTime runs first, and it treats
        /// an Unspecified kind as local time. The epoch is then subtracted, so a UTC time one day
        /// after the epoch becomes 86400.
        /// </summary>
        public virtual string Abbreviation(System.DateTime aDate)
        {
            return UP_NSTimeZone_abbreviationForDate_(Uuid, (aDate.ToUniversalTime() - new System.DateTime( 1970, 1, 1 )).TotalSeconds);
            
        }
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSTimeZone_data")]
        protected static extern string UP_NSTimeZone_data(string objUuid /* TELREVIK.iOS.Native.Foundation.NSData */);
        
        /// <summary>
        /// Wraps the returned handle as NSData rather than as NSTimeZone.
        /// </summary>
        public virtual TELREVIK.iOS.Native.Foundation.NSData Data()
        {
            string _ret_temp = UP_NSTimeZone_data(Uuid);
            return TELREVIK.iOS.Native.Internals._ObjectCache._Create(typeof(TELREVIK.iOS.Native.Foundation.NSData), _ret_temp) as TELREVIK.iOS.Native.Foundation.NSData;
            
        }
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSTimeZone_daylightSavingTimeOffset")]
        protected static extern double UP_NSTimeZone_daylightSavingTimeOffset(string objUuid);
        
        public virtual double DaylightSavingTimeOffset()
        {
            return UP_NSTimeZone_daylightSavingTimeOffset(Uuid);
            
        }
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSTimeZone_daylightSavingTimeOffsetForDate_")]
        protected static extern double UP_NSTimeZone_daylightSavingTimeOffsetForDate_(string objUuid, double aDate /* System.DateTime */);
        
        /// <summary>
        /// Uses the same date conversion as Abbreviation(DateTime) and returns the native double
        /// unchanged.
        /// </summary>
        public virtual double DaylightSavingTimeOffset(System.DateTime aDate)
        {
            return UP_NSTimeZone_daylightSavingTimeOffsetForDate_(Uuid, (aDate.ToUniversalTime() - new System.DateTime( 1970, 1, 1 )).TotalSeconds);
            
        }
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSTimeZone_description")]
        protected static extern string UP_NSTimeZone_description(string objUuid);
        
        public virtual string Description()
        {
            return UP_NSTimeZone_description(Uuid);
            
        }
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSTimeZone_isDaylightSavingTime")]
        protected static extern bool UP_NSTimeZone_isDaylightSavingTime(string objUuid);
        
        public virtual bool IsDaylightSavingTime()
        {
            return UP_NSTimeZone_isDaylightSavingTime(Uuid);
            
        }
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSTimeZone_isDaylightSavingTimeForDate_")]
        protected static extern bool UP_NSTimeZone_isDaylightSavingTimeForDate_(string objUuid, double aDate /* System.DateTime */);
        
        /// <summary>
        /// Encodes the queried date with the same seconds-since-epoch conversion.
        /// </summary>
        public virtual bool IsDaylightSavingTime(System.DateTime aDate)
        {
            return UP_NSTimeZone_isDaylightSavingTimeForDate_(Uuid, (aDate.ToUniversalTime() - new System.DateTime( 1970, 1, 1 )).TotalSeconds);
            
        }
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSTimeZone_isEqualToTimeZone_")]
        protected static extern bool UP_NSTimeZone_isEqualToTimeZone_(string objUuid, string aTimeZone /* TELREVIK.iOS.Native.Foundation.NSTimeZone */);
        
        /// <summary>
        /// A null zone is sent for comparison as an empty handle string.
        /// </summary>
        public virtual bool IsEqualToTimeZone(TELREVIK.iOS.Native.Foundation.NSTimeZone aTimeZone)
        {
            return UP_NSTimeZone_isEqualToTimeZone_(Uuid, aTimeZone != null ? aTimeZone.Uuid : "");
            
        }
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSTimeZone_localizedName_locale_")]
        protected static extern string UP_NSTimeZone_localizedName_locale_(string objUuid, int style /* TELREVIK.iOS.Native.Foundation.NSTimeZoneNameStyle */, string locale /* TELREVIK.iOS.Native.Foundation.NSLocale */);
        
        /// <summary>
        /// The style enum crosses as its int value, and a null locale crosses as an empty string.
        /// </summary>
        public virtual string LocalizedName(TELREVIK.iOS.Native.Foundation.NSTimeZoneNameStyle style, TELREVIK.iOS.Native.Foundation.NSLocale locale)
        {
            return UP_NSTimeZone_localizedName_locale_(Uuid, (int)style, locale != null ? locale.Uuid : "");
            
        }
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSTimeZone_name")]
        protected static extern string UP_NSTimeZone_name(string objUuid);
        
        public virtual string Name()
        {
            return UP_NSTimeZone_name(Uuid);
            
        }
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSTimeZone_nextDaylightSavingTimeTransition")]
        protected static extern double UP_NSTimeZone_nextDaylightSavingTimeTransition(string objUuid);
        
        /// <summary>
        /// Reverses the date encoding: the native seconds are added to the Unix epoch in UTC and
        /// converted to local time. For example, 86400 becomes one day after the epoch, expressed
        /// in the local zone.
        /// </summary>
        public virtual System.DateTime NextDaylightSavingTimeTransition()
        {
            return new System.DateTime (1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc).AddSeconds(UP_NSTimeZone_nextDaylightSavingTimeTransition(Uuid)).ToLocalTime();
            
        }
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSTimeZone_nextDaylightSavingTimeTransitionAfterDate_")]
        protected static extern double UP_NSTimeZone_nextDaylightSavingTimeTransitionAfterDate_(string objUuid, double aDate /* System.DateTime */);
        
        /// <summary>
        /// Encodes aDate as seconds since the epoch, then decodes the native result the same way as
        /// NextDaylightSavingTimeTransition, so both the input and the output pass through UTC.
        /// </summary>
        public virtual System.DateTime NextDaylightSavingTimeTransitionAfterDate(System.DateTime aDate)
        {
            return new System.DateTime (1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc).AddSeconds(UP_NSTimeZone_nextDaylightSavingTimeTransitionAfterDate_(Uuid, (aDate.ToUniversalTime() - new System.DateTime( 1970, 1, 1 )).TotalSeconds)).ToLocalTime();
            
        }
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSTimeZone_secondsFromGMT")]
        protected static extern int UP_NSTimeZone_secondsFromGMT(string objUuid);
        
        public virtual int SecondsFromGMT()
        {
            return UP_NSTimeZone_secondsFromGMT(Uuid);
            
        }
        [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "UP_NSTimeZone_secondsFromGMTForDate_")]
        protected static extern int UP_NSTimeZone_secondsFromGMTForDate_(string objUuid, double aDate /* System.DateTime */);
        
        /// <summary>
        /// Returns the offset in whole seconds for the given date, using the same date encoding as
        /// the other DateTime overloads.
        /// </summary>
        public virtual int SecondsFromGMT(System.DateTime aDate)
        {
            return UP_NSTimeZone_secondsFromGMTForDate_(Uuid, (aDate.ToUniversalTime() - new System.DateTime( 1970, 1, 1 )).TotalSeconds);
            
        }
        
        /// <summary>
        /// Uses "NSTimeZone" as the class name, and ClassExists above resolves to this method.
        /// </summary>
        public static bool InstancesRespondToSelector(string selectorName)
        {
            return NSObject.UP_NSObject_instancesRespondToSelector("NSTimeZone", selectorName);
        }
    }
}
