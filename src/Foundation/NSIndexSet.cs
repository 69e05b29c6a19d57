/* WARNING: generated file - DO NOT EDIT! (command: create) */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Linq.Expressions;
namespace TELREVIK.iOS.Native.Foundation {
    /// <summary>
    /// <para>NSIndexSet is an immutable class that represents an ordered</para>
    /// <para>collection of unique unsigned integer values.  Clients that</para>
    /// <para>need to access indexes in ascending or descending order can do</para>
    /// <para>so using NSIndexSet's API.  Since NSIndexSet does not introduce</para>
    /// <para>new methods of accessing indexes, OpenStep clients would use</para>
    /// <para>NSIndexSet instead of some specialized private interface.</para>
    /// </summary>
    public class NSIndexSet : NSObject {
        
        static NSIndexSet() {
            if ((TELREVIK.iOS.Native.Internals._CoreInit._initialized == false)) {
            }
        }
        #region Imports
        
        [DllImport("__Internal", EntryPoint="UP_NSIndexSet_indexSet")]
        protected static extern string UP_NSIndexSet_indexSet();
        
        [DllImport("__Internal", EntryPoint="UP_NSIndexSet_containsIndex_")]
        protected static extern System.Boolean UP_NSIndexSet_containsIndex_(string objUuid, uint value);
        
        [DllImport("__Internal", EntryPoint="UP_NSIndexSet_containsIndexes_")]
        protected static extern System.Boolean UP_NSIndexSet_containsIndexes_(string objUuid, string indexSet);
        
        [DllImport("__Internal", EntryPoint="UP_NSIndexSet_containsIndexesInRange_")]
        protected static extern System.Boolean UP_NSIndexSet_containsIndexesInRange_(string objUuid, string range);
        
        [DllImport("__Internal", EntryPoint="UP_NSIndexSet_count")]
        protected static extern uint UP_NSIndexSet_count(string objUuid);
        
        [DllImport("__Internal", EntryPoint="UP_NSIndexSet_countOfIndexesInRange_")]
        protected static extern uint UP_NSIndexSet_countOfIndexesInRange_(string objUuid, string range);
        
        [DllImport("__Internal", EntryPoint="UP_NSIndexSet_enumerateIndexesInRange_options_usingBlock_")]
        protected static extern void UP_NSIndexSet_enumerateIndexesInRange_options_usingBlock_(string objUuid, string range, uint opts, string block);
        
        [DllImport("__Internal", EntryPoint="UP_NSIndexSet_enumerateIndexesUsingBlock_")]
        protected static extern void UP_NSIndexSet_enumerateIndexesUsingBlock_(string objUuid, string block);
        
        [DllImport("__Internal", EntryPoint="UP_NSIndexSet_enumerateIndexesWithOptions_usingBlock_")]
        protected static extern void UP_NSIndexSet_enumerateIndexesWithOptions_usingBlock_(string objUuid, uint opts, string block);
        
        [DllImport("__Internal", EntryPoint="UP_NSIndexSet_enumerateRangesInRange_options_usingBlock_")]
        protected static extern void UP_NSIndexSet_enumerateRangesInRange_options_usingBlock_(string objUuid, string range, uint opts, string block);
        
        [DllImport("__Internal", EntryPoint="UP_NSIndexSet_enumerateRangesUsingBlock_")]
        protected static extern void UP_NSIndexSet_enumerateRangesUsingBlock_(string objUuid, string block);
        
        [DllImport("__Internal", EntryPoint="UP_NSIndexSet_enumerateRangesWithOptions_usingBlock_")]
        protected static extern void UP_NSIndexSet_enumerateRangesWithOptions_usingBlock_(string objUuid, uint opts, string block);
        
        [DllImport("__Internal", EntryPoint="UP_NSIndexSet_firstIndex")]
        protected static extern uint UP_NSIndexSet_firstIndex(string objUuid);
        
        [DllImport("__Internal", EntryPoint="UP_NSIndexSet_indexesInRange_options_passingTest_")]
        protected static extern string UP_NSIndexSet_indexesInRange_options_passingTest_(string objUuid, string range, uint opts, string predicate);
        
        [DllImport("__Internal", EntryPoint="UP_NSIndexSet_indexesPassingTest_")]
        protected static extern string UP_NSIndexSet_indexesPassingTest_(string objUuid, string predicate);
        
        [DllImport("__Internal", EntryPoint="UP_NSIndexSet_indexesWithOptions_passingTest_")]
        protected static extern string UP_NSIndexSet_indexesWithOptions_passingTest_(string objUuid, uint opts, string predicate);
        
        [DllImport("__Internal", EntryPoint="UP_NSIndexSet_indexGreaterThanIndex_")]
        protected static extern uint UP_NSIndexSet_indexGreaterThanIndex_(string objUuid, uint value);
        
        [DllImport("__Internal", EntryPoint="UP_NSIndexSet_indexGreaterThanOrEqualToIndex_")]
        protected static extern uint UP_NSIndexSet_indexGreaterThanOrEqualToIndex_(string objUuid, uint value);
        
        [DllImport("__Internal", EntryPoint="UP_NSIndexSet_indexInRange_options_passingTest_")]
        protected static extern uint UP_NSIndexSet_indexInRange_options_passingTest_(string objUuid, string range, uint opts, string predicate);
        
        [DllImport("__Internal", EntryPoint="UP_NSIndexSet_indexLessThanIndex_")]
        protected static extern uint UP_NSIndexSet_indexLessThanIndex_(string objUuid, uint value);
        
        [DllImport("__Internal", EntryPoint="UP_NSIndexSet_indexLessThanOrEqualToIndex_")]
        protected static extern uint UP_NSIndexSet_indexLessThanOrEqualToIndex_(string objUuid, uint value);
        
        [DllImport("__Internal", EntryPoint="UP_NSIndexSet_indexPassingTest_")]
        protected static extern uint UP_NSIndexSet_indexPassingTest_(string objUuid, string predicate);
        
        [DllImport("__Internal", EntryPoint="UP_NSIndexSet_indexWithOptions_passingTest_")]
        protected static extern uint UP_NSIndexSet_indexWithOptions_passingTest_(string objUuid, uint opts, string predicate);
        
        [DllImport("__Internal", EntryPoint="UP_NSIndexSet_alloc_initWithIndex_")]
        protected static extern string UP_NSIndexSet_alloc_initWithIndex_(string className, uint value);
        
        [DllImport("__Internal", EntryPoint="UP_NSIndexSet_alloc_initWithIndexesInRange_")]
        protected static extern string UP_NSIndexSet_alloc_initWithIndexesInRange_(string className, string range);
        
        [DllImport("__Internal", EntryPoint="UP_NSIndexSet_alloc_initWithIndexSet_")]
        protected static extern string UP_NSIndexSet_alloc_initWithIndexSet_(string className, string indexSet);
        
        [DllImport("__Internal", EntryPoint="UP_NSIndexSet_intersectsIndexesInRange_")]
        protected static extern System.Boolean UP_NSIndexSet_intersectsIndexesInRange_(string objUuid, string range);
        
        [DllImport("__Internal", EntryPoint="UP_NSIndexSet_isEqualToIndexSet_")]
        protected static extern System.Boolean UP_NSIndexSet_isEqualToIndexSet_(string objUuid, string indexSet);
        
        [DllImport("__Internal", EntryPoint="UP_NSIndexSet_lastIndex")]
        protected static extern uint UP_NSIndexSet_lastIndex(string objUuid);
        #endregion
        
        #region Constructors
        public NSIndexSet(TELREVIK.iOS.Native.Internals._IosBaseClass._NewHelper helper) : 
                base(helper) {
        }
        
        public NSIndexSet(TELREVIK.iOS.Native.Internals._IosBaseClass._NewHelper helper, string uuid) : 
                base(helper) {
            this._Init("NSIndexSet", uuid);
        }
        
        public NSIndexSet() : 
                base(TELREVIK.iOS.Native.Internals._IosBaseClass._newHelper) {
            string uuid = TELREVIK.iOS.Native.Internals._IosBaseClass.UP_NSObject_alloc_init("NSIndexSet");
            if (((uuid != null) 
                        && (uuid.Length > 0))) {
                this._Init("NSIndexSet", uuid);
            }
            else {
                this._uuid = null;
            }
        }
        
        public new static bool ClassExists {
            get {
                return NSIndexSet.InstancesRespondToSelector("init");
            }
        }
        
        public NSIndexSet(uint value) : 
                base(TELREVIK.iOS.Native.Internals._IosBaseClass._newHelper) {
            string uuid = TELREVIK.iOS.Native.Foundation.NSIndexSet.UP_NSIndexSet_alloc_initWithIndex_("NSIndexSet", value);
            if (((uuid != null) 
                        && (uuid.Length > 0))) {
                this._Init("NSIndexSet", uuid);
            }
            else {
                this._uuid = null;
            }
        }
        
        public NSIndexSet(NSRange range) : 
                base(TELREVIK.iOS.Native.Internals._IosBaseClass._newHelper) {
            string uuid = TELREVIK.iOS.Native.Foundation.NSIndexSet.UP_NSIndexSet_alloc_initWithIndexesInRange_("NSIndexSet", TELREVIK.iOS.Native.Internals._Serializer._Serialize(range
                            ));
            if (((uuid != null) 
                        && (uuid.Length > 0))) {
                this._Init("NSIndexSet", uuid);
            }
            else {
                this._uuid = null;
            }
        }
        
        public NSIndexSet(TELREVIK.iOS.Native.Foundation.NSIndexSet @indexSet) : 
                base(TELREVIK.iOS.Native.Internals._IosBaseClass._newHelper) {
            string uuid = TELREVIK.iOS.Native.Foundation.NSIndexSet.UP_NSIndexSet_alloc_initWithIndexSet_("NSIndexSet", ((@indexSet != null) 
                                ? indexSet.Uuid
                                : ""));
            if (((uuid != null) 
                        && (uuid.Length > 0))) {
                this._Init("NSIndexSet", uuid);
            }
            else {
                this._uuid = null;
            }
        }
        
        #endregion
        
        #region Methods
        public new static bool InstancesRespondToSelector(string selectorName) {
            return NSObject.UP_NSObject_instancesRespondToSelector("NSIndexSet", selectorName);
        }
        
        /// <summary>
        /// <para>Create an empty NSIndexSet</para>
        /// </summary>
        public static TELREVIK.iOS.Native.Foundation.NSIndexSet IndexSet() {
            string objUuid = TELREVIK.iOS.Native.Foundation.NSIndexSet.UP_NSIndexSet_indexSet();
            return (TELREVIK.iOS.Native.Foundation.NSIndexSet)(TELREVIK.iOS.Native.Internals._ObjectCache._Create(typeof(TELREVIK.iOS.Native.Foundation.NSIndexSet), objUuid));
        }
        
        public virtual bool ContainsIndex(uint value) {
            return UP_NSIndexSet_containsIndex_(this.Uuid, value);
        }
        
        /// <summary>
        /// <para>Rteurns whether or not all of the indexes in indexSet are present</para>
        /// <para>in the receiver.</para>
        /// </summary>
        public virtual bool ContainsIndexes(TELREVIK.iOS.Native.Foundation.NSIndexSet @indexSet) {
            return UP_NSIndexSet_containsIndexes_(this.Uuid, ((@indexSet != null) 
                            ? indexSet.Uuid
                            : ""));
        }
        
        /// <summary>
        /// <para>Rteurns whether or not all of the indexes in range are present</para>
        /// <para>in the receiver.</para>
        /// </summary>
        public virtual bool ContainsIndexesInRange(NSRange range) {
            return UP_NSIndexSet_containsIndexesInRange_(this.Uuid, TELREVIK.iOS.Native.Internals._Serializer._Serialize(range));
        }
        
        /// <summary>
        /// <para>Count of indexes contained in receiver</para>
        /// </summary>
        public virtual uint Count() {
            return UP_NSIndexSet_count(this.Uuid);
        }
        
        /// <summary>
        /// <para>Return the number of indexes in the range range that are in the index</para>
        /// <para>set. May be more efficient than calling containsIndex: for</para>
        /// <para>all the indexes in the range.</para>
        /// </summary>
        public virtual uint CountOfIndexesInRange(NSRange range) {
            return UP_NSIndexSet_countOfIndexesInRange_(this.Uuid, TELREVIK.iOS.Native.Internals._Serializer._Serialize(range));
        }
        
        /// <summary>
        /// <para>Enumerate the indexes in a given range. NSEnumerationOptions:</para>
        /// <para>NSEnumerationReverse - Enumerate the indexes in a given range but in</para>
        /// <para>descending order. Otherwise ascending order is used.</para>
        /// <para>NSEnumerationConcurrent - The work of iterating over the IndexSet is</para>
        /// <para>distributed across multiple threads. Depending on the number of cores and</para>
        /// <para>the workload, this may result in running the block much faster. Two</para>
        /// <para>important consequences follow from concurrent operation. Firstly, the</para>
        /// <para>specified block must be safe to run concurrently on multiple threads.</para>
        /// <para>Secondly, it is an error to use break, return or goto within the block.</para>
        /// </summary>
        public virtual void EnumerateIndexesInRange(NSRange range, TELREVIK.iOS.Native.Foundation.NSEnumerationOptions opts, System.Action<uint, bool> @block) {
            UP_NSIndexSet_enumerateIndexesInRange_options_usingBlock_(this.Uuid, TELREVIK.iOS.Native.Internals._Serializer._Serialize(range), ((uint)(opts)), ((@block != null) 
                            ? TELREVIK.iOS.Native.Internals._CallbackCache._Add(new TELREVIK.iOS.Native.Internals._CallbackCache.HelperDelegate(_enumerateIndexesInRange_options_usingBlock__block_callback), @block, this)
                            : ""));
        }
        
        static object _enumerateIndexesInRange_options_usingBlock__block_callback(System.Delegate _callbackGeneric, System.Collections.Generic.Dictionary<string, object> args) {
            TELREVIK.Core.CoreXT.RunOnMainThread(new System.Action(() => 
                        {
                            System.Action<uint, bool> block = (_callbackGeneric as System.Action<uint, bool>);
                            uint arg0=((uint)(System.Convert.ChangeType(args["idx"], typeof(uint))));
                            bool arg1=((bool)(System.Convert.ChangeType(args["stop"], typeof(bool))));
                            block(arg0, arg1);
                        }));
            return null;
        }
        
        /// <summary>
        /// <para>Enumerate all the indexes in ascending order.</para>
        /// </summary>
        public virtual void EnumerateIndexesUsingBlock(System.Action<uint, bool> @block) {
            UP_NSIndexSet_enumerateIndexesUsingBlock_(this.Uuid, ((@block != null) 
                            ? TELREVIK.iOS.Native.Internals._CallbackCache._Add(new TELREVIK.iOS.Native.Internals._CallbackCache.HelperDelegate(_enumerateIndexesUsingBlock__block_callback), @block, this)
                            : ""));
        }
        
        static object _enumerateIndexesUsingBlock__block_callback(System.Delegate _callbackGeneric, System.Collections.Generic.Dictionary<string, object> args) {
            TELREVIK.Core.CoreXT.RunOnMainThread(new System.Action(() => 
                        {
                            System.Action<uint, bool> block = (_callbackGeneric as System.Action<uint, bool>);
                            uint arg0=((uint)(System.Convert.ChangeType(args["idx"], typeof(uint))));
                            bool arg1=((bool)(System.Convert.ChangeType(args["stop"], typeof(bool))));
                            block(arg0, arg1);
                        }));
            return null;
        }
        
        /// <summary>
        /// NSEnumerationOptions:
        /// NSEnumerationReverse -  Enumerate all the indexes in descending order.
        /// Otherwise ascending order is used.
        /// NSEnumerationConcurrent - The work of iterating over the IndexSet is
        /// distributed across multiple threads. Depending on the number of cores and
        /// the workload, this may result in running the block much faster. Two
        /// important consequences follow from concurrent operation. Firstly, the
        /// specified block must be safe to run concurrently on multiple threads.
        /// Secondly, it is an error to use break, return or goto within the block.
        /// </summary>
        public virtual void EnumerateIndexes(TELREVIK.iOS.Native.Foundation.NSEnumerationOptions opts, System.Action<uint, bool> @block) {
            UP_NSIndexSet_enumerateIndexesWithOptions_usingBlock_(this.Uuid, ((uint)(opts)), ((@block != null) 
                            ? TELREVIK.iOS.Native.Internals._CallbackCache._Add(new TELREVIK.iOS.Native.Internals._CallbackCache.HelperDelegate(_enumerateIndexesWithOptions_usingBlock__block_callback), @block, this)
                            : ""));
        }
        
        static object _enumerateIndexesWithOptions_usingBlock__block_callback(System.Delegate _callbackGeneric, System.Collections.Generic.Dictionary<string, object> args) {
            TELREVIK.Core.CoreXT.RunOnMainThread(new System.Action(() => 
                        {
                            System.Action<uint, bool> block = (_callbackGeneric as System.Action<uint, bool>);
                            uint arg0=((uint)(System.Convert.ChangeType(args["idx"], typeof(uint))));
                            bool arg1=((bool)(System.Convert.ChangeType(args["stop"], typeof(bool))));
                            block(arg0, arg1);
                        }));
            return null;
        }
        
        /// <summary>
        /// <para>Enumerate the contiguous ranges of indexes in a given range.</para>
        /// <para>NSEnumerationOptions:</para>
        /// <para>NSEnumerationReverse - Enumerate the indexes in a given range but in</para>
        /// <para>descending order. Otherwise ascending order is used.</para>
        /// <para>NSEnumerationConcurrent - The work of iterating over the IndexSet is</para>
        /// <para>distributed across multiple threads. Depending on the number of cores and</para>
        /// <para>the workload, this may result in running the block much faster. Two</para>
        /// <para>important consequences follow from concurrent operation. Firstly, the</para>
        /// <para>specified block must be safe to run concurrently on multiple threads.</para>
        /// <para>Secondly, it is an error to use break, return or goto within the block.</para>
        /// </summary>
        public virtual void EnumerateRangesInRange(NSRange range, TELREVIK.iOS.Native.Foundation.NSEnumerationOptions opts, System.Action<NSRange, bool> @block) {
            UP_NSIndexSet_enumerateRangesInRange_options_usingBlock_(this.Uuid, TELREVIK.iOS.Native.Internals._Serializer._Serialize(range), ((uint)(opts)), ((@block != null) 
                            ? TELREVIK.iOS.Native.Internals._CallbackCache._Add(new TELREVIK.iOS.Native.Internals._CallbackCache.HelperDelegate(_enumerateRangesInRange_options_usingBlock__block_callback), @block, this)
                            : ""));
        }
        
        static object _enumerateRangesInRange_options_usingBlock__block_callback(System.Delegate _callbackGeneric, System.Collections.Generic.Dictionary<string, object> args) {
            TELREVIK.Core.CoreXT.RunOnMainThread(new System.Action(() => 
                        {
                            System.Action<NSRange, bool> block = (_callbackGeneric as System.Action<NSRange, bool>);
                            NSRange arg0=((NSRange)(TELREVIK.iOS.Native.Internals._Serializer._Deserialize(args["range"])));
                            bool arg1=((bool)(System.Convert.ChangeType(args["stop"], typeof(bool))));
                            block(arg0, arg1);
                        }));
            return null;
        }
        
        /// <summary>
        /// <para>Enumerate the contiguous ranges of indexes in the index set.</para>
        /// </summary>
        public virtual void EnumerateRangesUsingBlock(System.Action<NSRange, bool> @block) {
            UP_NSIndexSet_enumerateRangesUsingBlock_(this.Uuid, ((@block != null) 
                            ? TELREVIK.iOS.Native.Internals._CallbackCache._Add(new TELREVIK.iOS.Native.Internals._CallbackCache.HelperDelegate(_enumerateRangesUsingBlock__block_callback), @block, this)
                            : ""));
        }
        
        static object _enumerateRangesUsingBlock__block_callback(System.Delegate _callbackGeneric, System.Collections.Generic.Dictionary<string, object> args) {
            TELREVIK.Core.CoreXT.RunOnMainThread(new System.Action(() => 
                        {
                            System.Action<NSRange, bool> block = (_callbackGeneric as System.Action<NSRange, bool>);
                            NSRange arg0=((NSRange)(TELREVIK.iOS.Native.Internals._Serializer._Deserialize(args["range"])));
                            bool arg1=((bool)(System.Convert.ChangeType(args["stop"], typeof(bool))));
                            block(arg0, arg1);
                        }));
            return null;
        }
        
        /// <summary>
        /// <para>Enumerate the contiguous ranges of indexes an index set.</para>
        /// <para>NSEnumerationOptions:</para>
        /// <para>NSEnumerationReverse - Enumerate the ranges and indexes within each</para>
        /// <para>range in descending order.  Otherwise ascending order is used.</para>
        /// <para>NSEnumerationConcurrent - The work of iterating over the IndexSet is</para>
        /// <para>distributed across multiple threads. Depending on the number of cores and</para>
        /// <para>the workload, this may result in running the block much faster. Two</para>
        /// <para>important consequences follow from concurrent operation. Firstly, the</para>
        /// <para>specified block must be safe to run concurrently on multiple threads.</para>
        /// <para>Secondly, it is an error to use break, return or goto within the block.</para>
        /// </summary>
        public virtual void EnumerateRanges(TELREVIK.iOS.Native.Foundation.NSEnumerationOptions opts, System.Action<NSRange, bool> @block) {
            UP_NSIndexSet_enumerateRangesWithOptions_usingBlock_(this.Uuid, ((uint)(opts)), ((@block != null) 
                            ? TELREVIK.iOS.Native.Internals._CallbackCache._Add(new TELREVIK.iOS.Native.Internals._CallbackCache.HelperDelegate(_enumerateRangesWithOptions_usingBlock__block_callback), @block, this)
                            : ""));
        }
        
        static object _enumerateRangesWithOptions_usingBlock__block_callback(System.Delegate _callbackGeneric, System.Collections.Generic.Dictionary<string, object> args) {
            TELREVIK.Core.CoreXT.RunOnMainThread(new System.Action(() => 
                        {
                            System.Action<NSRange, bool> block = (_callbackGeneric as System.Action<NSRange, bool>);
                            NSRange arg0=((NSRange)(TELREVIK.iOS.Native.Internals._Serializer._Deserialize(args["range"])));
                            bool arg1=((bool)(System.Convert.ChangeType(args["stop"], typeof(bool))));
                            block(arg0, arg1);
                        }));
            return null;
        }
        
        /// <summary>
        /// <para>Return the first index in the receiver, or NSNotFound</para>
        /// </summary>
        public virtual uint FirstIndex() {
            return UP_NSIndexSet_firstIndex(this.Uuid);
        }
        
        /// <summary>
        /// <para>Return a subset of the indexes in range that pass a test.</para>
        /// <para>NSEnumerationOptions:</para>
        /// <para>NSEnumerationReverse - Enumerate the indexes in a given range but in</para>
        /// <para>descending order. Otherwise ascending order is used.</para>
        /// </summary>
        public virtual TELREVIK.iOS.Native.Foundation.NSIndexSet IndexesInRange(NSRange range, TELREVIK.iOS.Native.Foundation.NSEnumerationOptions opts, System.Func<uint, bool, bool> @predicate) {
            string objUuid = UP_NSIndexSet_indexesInRange_options_passingTest_(this.Uuid, TELREVIK.iOS.Native.Internals._Serializer._Serialize(range), ((uint)(opts)), ((@predicate != null) 
                            ? TELREVIK.iOS.Native.Internals._CallbackCache._Add(new TELREVIK.iOS.Native.Internals._CallbackCache.HelperDelegate(_indexesInRange_options_passingTest__predicate_callback), @predicate, this)
                            : ""));
            return (TELREVIK.iOS.Native.Foundation.NSIndexSet)(TELREVIK.iOS.Native.Internals._ObjectCache._Create(typeof(TELREVIK.iOS.Native.Foundation.NSIndexSet), objUuid));
        }
        
        static object _indexesInRange_options_passingTest__predicate_callback(System.Delegate _callbackGeneric, System.Collections.Generic.Dictionary<string, object> args) {
            System.Func<uint, bool, bool> predicate = (_callbackGeneric as System.Func<uint, bool, bool>);
            uint arg0=((uint)(System.Convert.ChangeType(args["idx"], typeof(uint))));
            bool arg1=((bool)(System.Convert.ChangeType(args["stop"], typeof(bool))));
            return TELREVIK.iOS.Native.Internals._Serializer._Serialize(predicate(arg0, arg1));
        }
        
        /// <summary>
        /// <para>Return a subset of the indexes that pass a test.</para>
        /// </summary>
        public virtual TELREVIK.iOS.Native.Foundation.NSIndexSet IndexesPassingTest(System.Func<uint, bool, bool> @predicate) {
            string objUuid = UP_NSIndexSet_indexesPassingTest_(this.Uuid, ((@predicate != null) 
                            ? TELREVIK.iOS.Native.Internals._CallbackCache._Add(new TELREVIK.iOS.Native.Internals._CallbackCache.HelperDelegate(_indexesPassingTest__predicate_callback), @predicate, this)
                            : ""));
            return (TELREVIK.iOS.Native.Foundation.NSIndexSet)(TELREVIK.iOS.Native.Internals._ObjectCache._Create(typeof(TELREVIK.iOS.Native.Foundation.NSIndexSet), objUuid));
        }
        
        static object _indexesPassingTest__predicate_callback(System.Delegate _callbackGeneric, System.Collections.Generic.Dictionary<string, object> args) {
            System.Func<uint, bool, bool> predicate = (_callbackGeneric as System.Func<uint, bool, bool>);
            uint arg0=((uint)(System.Convert.ChangeType(args["idx"], typeof(uint))));
            bool arg1=((bool)(System.Convert.ChangeType(args["stop"], typeof(bool))));
            return TELREVIK.iOS.Native.Internals._Serializer._Serialize(predicate(arg0, arg1));
        }
        
        /// <summary>
        /// <para>NSEnumerationOptions:</para>
        /// <para>NSEnumerationReverse - Enumerate all the indexes in descending order.</para>
        /// <para>Otherwise ascending order is used.</para>
        /// <para>NSEnumerationConcurrent - The work of passing the index sets to the test</para>
        /// <para>is distributed across multiple threads. Depending on the number of cores and</para>
        /// <para>the workload, this may result in running the block much faster. The</para>
        /// <para>specified block must be safe to run concurrently on multiple threads.</para>
        /// </summary>
        public virtual TELREVIK.iOS.Native.Foundation.NSIndexSet Indexes(TELREVIK.iOS.Native.Foundation.NSEnumerationOptions opts, System.Func<uint, bool, bool> @predicate) {
            string objUuid = UP_NSIndexSet_indexesWithOptions_passingTest_(this.Uuid, ((uint)(opts)), ((@predicate != null) 
                            ? TELREVIK.iOS.Native.Internals._CallbackCache._Add(new TELREVIK.iOS.Native.Internals._CallbackCache.HelperDelegate(_indexesWithOptions_passingTest__predicate_callback), @predicate, this)
                            : ""));
            return (TELREVIK.iOS.Native.Foundation.NSIndexSet)(TELREVIK.iOS.Native.Internals._ObjectCache._Create(typeof(TELREVIK.iOS.Native.Foundation.NSIndexSet), objUuid));
        }
        
        static object _indexesWithOptions_passingTest__predicate_callback(System.Delegate _callbackGeneric, System.Collections.Generic.Dictionary<string, object> args) {
            System.Func<uint, bool, bool> predicate = (_callbackGeneric as System.Func<uint, bool, bool>);
            uint arg0=((uint)(System.Convert.ChangeType(args["idx"], typeof(uint))));
            bool arg1=((bool)(System.Convert.ChangeType(args["stop"], typeof(bool))));
            return TELREVIK.iOS.Native.Internals._Serializer._Serialize(predicate(arg0, arg1));
        }
        
        /// <summary>
        /// <para>These methods return NSNotFound if no further index exists in the</para>
        /// <para>'obvious' forward or backward search direction</para>
        /// </summary>
        public virtual uint IndexGreaterThanIndex(uint value) {
            return UP_NSIndexSet_indexGreaterThanIndex_(this.Uuid, value);
        }
        
        /// <summary>
        /// <para>These methods return NSNotFound if no further index exists in the</para>
        /// <para>'obvious' forward or backward search direction</para>
        /// </summary>
        public virtual uint IndexGreaterThanOrEqualToIndex(uint value) {
            return UP_NSIndexSet_indexGreaterThanOrEqualToIndex_(this.Uuid, value);
        }
        
        /// <summary>
        /// <para>Return the first index within a given range that passes a test.</para>
        /// <para>NSEnumerationOptions:</para>
        /// <para>NSEnumerationReverse - Enumerate the indexes in a given range but in</para>
        /// <para>descending order. Otherwise ascending order is used.</para>
        /// </summary>
        public virtual uint IndexInRange(NSRange range, TELREVIK.iOS.Native.Foundation.NSEnumerationOptions opts, System.Func<uint, bool, bool> @predicate) {
            return UP_NSIndexSet_indexInRange_options_passingTest_(this.Uuid, TELREVIK.iOS.Native.Internals._Serializer._Serialize(range), ((uint)(opts)), ((@predicate != null) 
                            ? TELREVIK.iOS.Native.Internals._CallbackCache._Add(new TELREVIK.iOS.Native.Internals._CallbackCache.HelperDelegate(_indexInRange_options_passingTest__predicate_callback), @predicate, this)
                            : ""));
        }
        
        static object _indexInRange_options_passingTest__predicate_callback(System.Delegate _callbackGeneric, System.Collections.Generic.Dictionary<string, object> args) {
            System.Func<uint, bool, bool> predicate = (_callbackGeneric as System.Func<uint, bool, bool>);
            uint arg0=((uint)(System.Convert.ChangeType(args["idx"], typeof(uint))));
            bool arg1=((bool)(System.Convert.ChangeType(args["stop"], typeof(bool))));
            return TELREVIK.iOS.Native.Internals._Serializer._Serialize(predicate(arg0, arg1));
        }
        
        /// <summary>
        /// <para>These methods return NSNotFound if no further index exists in the</para>
        /// <para>'obvious' forward or backward search direction</para>
        /// </summary>
        public virtual uint IndexLessThanIndex(uint value) {
            return UP_NSIndexSet_indexLessThanIndex_(this.Uuid, value);
        }
        
        /// <summary>
        /// <para>These methods return NSNotFound if no further index exists in the</para>
        /// <para>'obvious' forward or backward search direction</para>
        /// </summary>
        public virtual uint IndexLessThanOrEqualToIndex(uint value) {
            return UP_NSIndexSet_indexLessThanOrEqualToIndex_(this.Uuid, value);
        }
        
        /// <summary>
        /// <para>Return the first index, in ascending order, that passes a test.</para>
        /// <para>The predicate may be called for every index in the receiver.</para>
        /// </summary>
        public virtual uint IndexPassingTest(System.Func<uint, bool, bool> @predicate) {
            return UP_NSIndexSet_indexPassingTest_(this.Uuid, ((@predicate != null) 
                            ? TELREVIK.iOS.Native.Internals._CallbackCache._Add(new TELREVIK.iOS.Native.Internals._CallbackCache.HelperDelegate(_indexPassingTest__predicate_callback), @predicate, this)
                            : ""));
        }
        
        static object _indexPassingTest__predicate_callback(System.Delegate _callbackGeneric, System.Collections.Generic.Dictionary<string, object> args) {
            System.Func<uint, bool, bool> predicate = (_callbackGeneric as System.Func<uint, bool, bool>);
            uint arg0=((uint)(System.Convert.ChangeType(args["idx"], typeof(uint))));
            bool arg1=((bool)(System.Convert.ChangeType(args["stop"], typeof(bool))));
            return TELREVIK.iOS.Native.Internals._Serializer._Serialize(predicate(arg0, arg1));
        }
        
        /// <summary>
        /// <para>Return the first index, in ascending order, that passes a test.</para>
        /// <para>The predicate may be called for every index in the receiver.</para>
        /// <para>NSEnumerationOptions:</para>
        /// <para>NSEnumerationReverse - Return the last index, in descending order,</para>
        /// <para>that passes the test. Otherwise ascending order is used.</para>
        /// <para>NSEnumerationConcurrent - The work of passing the index sets to the test</para>
        /// <para>is distributed across multiple threads. Depending on the number of cores and</para>
        /// <para>the workload, this may result in running the block much faster. The</para>
        /// <para>specified block must be safe to run concurrently on multiple threads.</para>
        /// </summary>
        public virtual uint Index(TELREVIK.iOS.Native.Foundation.NSEnumerationOptions opts, System.Func<uint, bool, bool> @predicate) {
            return UP_NSIndexSet_indexWithOptions_passingTest_(this.Uuid, ((uint)(opts)), ((@predicate != null) 
                            ? TELREVIK.iOS.Native.Internals._CallbackCache._Add(new TELREVIK.iOS.Native.Internals._CallbackCache.HelperDelegate(_indexWithOptions_passingTest__predicate_callback), @predicate, this)
                            : ""));
        }
        
        static object _indexWithOptions_passingTest__predicate_callback(System.Delegate _callbackGeneric, System.Collections.Generic.Dictionary<string, object> args) {
            System.Func<uint, bool, bool> predicate = (_callbackGeneric as System.Func<uint, bool, bool>);
            uint arg0=((uint)(System.Convert.ChangeType(args["idx"], typeof(uint))));
            bool arg1=((bool)(System.Convert.ChangeType(args["stop"], typeof(bool))));
            return TELREVIK.iOS.Native.Internals._Serializer._Serialize(predicate(arg0, arg1));
        }
        
        /// <summary>
        /// <para>Rteurns whether or not any index of indexes is present</para>
        /// <para>in the receiver.</para>
        /// </summary>
        public virtual bool IntersectsIndexesInRange(NSRange range) {
            return UP_NSIndexSet_intersectsIndexesInRange_(this.Uuid, TELREVIK.iOS.Native.Internals._Serializer._Serialize(range));
        }
        
        /// <summary>
        /// <para>Returns whether or not the receiver contains exactly the same values as indexSet</para>
        /// </summary>
        public virtual bool IsEqualToIndexSet(TELREVIK.iOS.Native.Foundation.NSIndexSet @indexSet) {
            return UP_NSIndexSet_isEqualToIndexSet_(this.Uuid, ((@indexSet != null) 
                            ? indexSet.Uuid
                            : ""));
        }
        
        /// <summary>
        /// <para>Return the last index in the receiver, or NSNotFound</para>
        /// </summary>
        public virtual uint LastIndex() {
            return UP_NSIndexSet_lastIndex(this.Uuid);
        }
        #endregion
    }
}
