/*
 * Wraps a native NSComparisonPredicate. A constructor either allocates one from left and right
 * expressions plus modifier, operator and option enums, or wraps a uuid the native side already
 * has. Accessors read those parts back, casting enum values from raw uints and turning expression
 * uuids into wrappers through _ObjectCache. The static Predicate factories build plain predicates
 * from a format string with serialized arguments, from a constant bool, or from a C# delegate. The
 * delegate form registers a static trampoline in _CallbackCache, which decodes the native
 * arguments, calls the delegate and serializes its bool result.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using TELREVIK.iOS.Native.Internals;

namespace TELREVIK.iOS.Native.Foundation
{
    /* @cond HIDDEN */

    public class NSComparisonPredicate : NSPredicate
    {

#region Externs

        [System.Runtime.InteropServices.DllImport ("__Internal", EntryPoint="UP_NSComparisonPredicate_comparisonPredicateModifier")]
        protected extern static uint UP_NSComparisonPredicate_comparisonPredicateModifier (string objUuid);


        /// <summary>
        /// Expressions travel as uuids, and the modifier, operator type and options travel as raw
        /// uints.
        /// </summary>
        [System.Runtime.InteropServices.DllImport ("__Internal", EntryPoint="UP_NSComparisonPredicate_alloc_initWithLeftExpression_rightExpression_modifier_type_options_")]
        protected extern static string UP_NSComparisonPredicate_alloc_initWithLeftExpression_rightExpression_modifier_type_options_ (string className, string lhs, string rhs, uint modifier, uint type, uint options);


        [System.Runtime.InteropServices.DllImport ("__Internal", EntryPoint="UP_NSComparisonPredicate_leftExpression")]
        protected extern static string UP_NSComparisonPredicate_leftExpression (string objUuid);


        [System.Runtime.InteropServices.DllImport ("__Internal", EntryPoint="UP_NSComparisonPredicate_options")]
        protected extern static uint UP_NSComparisonPredicate_options (string objUuid);


        [System.Runtime.InteropServices.DllImport ("__Internal", EntryPoint="UP_NSComparisonPredicate_predicateOperatorType")]
        protected extern static uint UP_NSComparisonPredicate_predicateOperatorType (string objUuid);


        [System.Runtime.InteropServices.DllImport ("__Internal", EntryPoint="UP_NSComparisonPredicate_rightExpression")]
        protected extern static string UP_NSComparisonPredicate_rightExpression (string objUuid);


        [System.Runtime.InteropServices.DllImport ("__Internal", EntryPoint="UP_NSComparisonPredicate_predicateWithFormat_argumentArray_")]
        protected extern static string UP_NSComparisonPredicate_predicateWithFormat_argumentArray_ (string predicateFormat, string arguments);


        [System.Runtime.InteropServices.DllImport ("__Internal", EntryPoint="UP_NSComparisonPredicate_predicateWithBlock_")]
        protected extern static string UP_NSComparisonPredicate_predicateWithBlock_ (string block);


        [System.Runtime.InteropServices.DllImport ("__Internal", EntryPoint="UP_NSComparisonPredicate_predicateWithValue_")]
        protected extern static string UP_NSComparisonPredicate_predicateWithValue_ (bool value);


        /// <summary>
        /// Touches _CoreInit so that its static setup, if any, has run before this class is used.
        /// </summary>
        static NSComparisonPredicate() {
            // prevents beforefieldinit
            if (_CoreInit._initialized) {
            }
        }


        public NSComparisonPredicate (_IosBaseClass._NewHelper helper) : base(helper) {
        }


        public NSComparisonPredicate (_IosBaseClass._NewHelper helper, string uuid) : base(helper) {
            _Init ("NSComparisonPredicate", uuid);
        }


        public NSComparisonPredicate() : base(_IosBaseClass._newHelper) {
            string uuid = _IosBaseClass.UP_NSObject_alloc_init ("NSComparisonPredicate");
            // A null or empty uuid leaves _uuid null and skips _Init.
            if (uuid != null && uuid.Length > 0) {
                _Init ("NSComparisonPredicate", uuid);
            } else {
                _uuid = null;
                return;
            }
       }


        public static bool ClassExists {
            get {
                return InstancesRespondToSelector ("init");
            }
        }


        public NSComparisonPredicate(NSExpression lhs, NSExpression rhs, NSComparisonPredicateModifier modifier, NSPredicateOperatorType type, NSComparisonPredicateOptions options) : base(_IosBaseClass._newHelper) {
            // A null expression becomes an empty string. Each enum is narrowed to uint to match
            // the extern.
            string uuid = UP_NSComparisonPredicate_alloc_initWithLeftExpression_rightExpression_modifier_type_options_ ("NSComparisonPredicate", (lhs == null) ? "" : lhs.Uuid, (rhs == null) ? "" : rhs.Uuid, (uint) modifier, (uint) type, (uint) options);
            if (uuid != null && uuid.Length > 0) {
                _Init ("NSComparisonPredicate", uuid);
            } else {
                _uuid = null;
                return;
            }
       }


        public static bool InstancesRespondToSelector(string selectorName) {
            return NSObject.UP_NSObject_instancesRespondToSelector ("NSComparisonPredicate", selectorName);
        }

#endregion

#region Static methods

        public static NSPredicate Predicate(string predicateFormat, object[] arguments) {
            // The whole arguments array is serialized into one string before the call. The result
            // is wrapped as plain NSPredicate, not as NSComparisonPredicate.
            string uuid = UP_NSComparisonPredicate_predicateWithFormat_argumentArray_(predicateFormat, _Serializer._Serialize(arguments));


            return _ObjectCache._Create(typeof(NSPredicate), uuid) as NSPredicate;
        }


        public static NSPredicate Predicate(Func<object, Dictionary<object, object>, bool> block) {
            // _CallbackCache._Add pairs the user's delegate with the static trampoline and returns
            // a string for the native side. A null block sends an empty string, and nothing is
            // registered.
            string uuid = UP_NSComparisonPredicate_predicateWithBlock_((block == null) ? "" : _CallbackCache._Add(_predicateWithBlock__block_callback, block, null));


            return _ObjectCache._Create(typeof(NSPredicate), uuid) as NSPredicate;
        }


        /// <summary>
        /// Receives the stored delegate as a plain Delegate together with a dictionary of
        /// serialized arguments. That dictionary must contain both the "evaluatedObject" and
        /// "bindings" keys, or the lookups throw.
        /// </summary>
        private static object _predicateWithBlock__block_callback(Delegate _callbackGeneric, Dictionary<string, object> args) {
            Func<object, Dictionary<object, object>, bool> callback = _callbackGeneric as Func<object, Dictionary<object, object>, bool>;
            object arg_1 = _Serializer._Deserialize(args["evaluatedObject"]);
            // The as cast yields null when the bindings do not decode to a dictionary, and the
            // delegate receives that null.
            Dictionary<object, object> arg_2 = _Serializer._Deserialize(args["bindings"]) as Dictionary<object, object>;
            // The bool result is serialized so it can be handed back across the native boundary.
            return _Serializer._Serialize(callback(arg_1, arg_2));
        }


        public static NSPredicate Predicate(bool value) {
            // The bool is passed directly, so the native predicate gives that same answer for
            // every object.
            string uuid = UP_NSComparisonPredicate_predicateWithValue_(value);


            return _ObjectCache._Create(typeof(NSPredicate), uuid) as NSPredicate;
        }


        public virtual NSComparisonPredicateModifier ComparisonPredicateModifier() {
            // The native uint is cast straight to the enum without a range check.
            return (NSComparisonPredicateModifier) UP_NSComparisonPredicate_comparisonPredicateModifier(Uuid);
        }


        /// <summary>
        /// The left operand comes back as a uuid and is wrapped as NSExpression; RightExpression
        /// does the same for the other side.
        /// </summary>
        public virtual NSExpression LeftExpression() {
            string uuid = UP_NSComparisonPredicate_leftExpression(Uuid);


            return _ObjectCache._Create(typeof(NSExpression), uuid) as NSExpression;
        }


        public virtual NSComparisonPredicateOptions Options() {
            // Options and the operator type below are cast from raw native uints in the same way.
            return (NSComparisonPredicateOptions) UP_NSComparisonPredicate_options(Uuid);
        }


        public virtual NSPredicateOperatorType PredicateOperatorType() {
            return (NSPredicateOperatorType) UP_NSComparisonPredicate_predicateOperatorType(Uuid);
        }


        public virtual NSExpression RightExpression() {
            string uuid = UP_NSComparisonPredicate_rightExpression(Uuid);


            return _ObjectCache._Create(typeof(NSExpression), uuid) as NSExpression;
        }

#endregion

#region Lambdas

#endregion
    }

    /* @endcond */

}
