/*
 * Wraps a native NSCompoundPredicate, which joins subpredicates under a type such as and, or or
 * not. Subpredicate arrays cross to native code as one serialized string and come back the same
 * way through Subpredicates. The AndPredicate, OrPredicate and NotPredicate factories wrap their
 * results as NSCompoundPredicate, while the Predicate factories wrap theirs as plain NSPredicate.
 * The block factory registers the delegate in _CallbackCache with a static trampoline, which
 * decodes the arguments, calls the delegate and serializes its bool result.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using TELREVIK.iOS.Native.Internals;

namespace TELREVIK.iOS.Native.Foundation
{
    /* @cond HIDDEN */

    public class NSCompoundPredicate : NSPredicate
    {

#region Externs

        /// <summary>
        /// Subpredicate arrays are passed as a single serialized string, here and in the other
        /// array-taking externs.
        /// </summary>
        [System.Runtime.InteropServices.DllImport ("__Internal", EntryPoint="UP_NSCompoundPredicate_andPredicateWithSubpredicates_")]
        protected extern static string UP_NSCompoundPredicate_andPredicateWithSubpredicates_ (string subpredicates);


        [System.Runtime.InteropServices.DllImport ("__Internal", EntryPoint="UP_NSCompoundPredicate_notPredicateWithSubpredicate_")]
        protected extern static string UP_NSCompoundPredicate_notPredicateWithSubpredicate_ (string predicate);


        [System.Runtime.InteropServices.DllImport ("__Internal", EntryPoint="UP_NSCompoundPredicate_orPredicateWithSubpredicates_")]
        protected extern static string UP_NSCompoundPredicate_orPredicateWithSubpredicates_ (string subpredicates);


        /// <summary>
        /// The type crosses as a signed int, unlike the uint enums elsewhere, and
        /// CompoundPredicateType casts it back from int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport ("__Internal", EntryPoint="UP_NSCompoundPredicate_compoundPredicateType")]
        protected extern static int UP_NSCompoundPredicate_compoundPredicateType (string objUuid);


        [System.Runtime.InteropServices.DllImport ("__Internal", EntryPoint="UP_NSCompoundPredicate_alloc_initWithType_subpredicates_")]
        protected extern static string UP_NSCompoundPredicate_alloc_initWithType_subpredicates_ (string className, int type, string subpredicates);


        [System.Runtime.InteropServices.DllImport ("__Internal", EntryPoint="UP_NSCompoundPredicate_subpredicates")]
        protected extern static string UP_NSCompoundPredicate_subpredicates (string objUuid);


        [System.Runtime.InteropServices.DllImport ("__Internal", EntryPoint="UP_NSCompoundPredicate_predicateWithFormat_argumentArray_")]
        protected extern static string UP_NSCompoundPredicate_predicateWithFormat_argumentArray_ (string predicateFormat, string arguments);


        [System.Runtime.InteropServices.DllImport ("__Internal", EntryPoint="UP_NSCompoundPredicate_predicateWithBlock_")]
        protected extern static string UP_NSCompoundPredicate_predicateWithBlock_ (string block);


        [System.Runtime.InteropServices.DllImport ("__Internal", EntryPoint="UP_NSCompoundPredicate_predicateWithValue_")]
        protected extern static string UP_NSCompoundPredicate_predicateWithValue_ (bool value);


        /// <summary>
        /// Touches _CoreInit so that its static setup, if any, has run before this class is used.
        /// </summary>
        static NSCompoundPredicate() {
            // prevents beforefieldinit
            if (_CoreInit._initialized) {
            }
        }


        public NSCompoundPredicate (_IosBaseClass._NewHelper helper) : base(helper) {
        }


        public NSCompoundPredicate (_IosBaseClass._NewHelper helper, string uuid) : base(helper) {
            _Init ("NSCompoundPredicate", uuid);
        }


        public NSCompoundPredicate() : base(_IosBaseClass._newHelper) {
            string uuid = _IosBaseClass.UP_NSObject_alloc_init ("NSCompoundPredicate");
            // A null or empty uuid leaves _uuid null and skips _Init.
            if (uuid != null && uuid.Length > 0) {
                _Init ("NSCompoundPredicate", uuid);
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


        public NSCompoundPredicate(NSCompoundPredicateType type, object[] subpredicates) : base(_IosBaseClass._newHelper) {
            // The type is narrowed to int and the subpredicates are serialized into one string.
            // The same empty-uuid rule decides whether _Init runs.
            string uuid = UP_NSCompoundPredicate_alloc_initWithType_subpredicates_ ("NSCompoundPredicate", (int) type, _Serializer._Serialize(subpredicates));
            if (uuid != null && uuid.Length > 0) {
                _Init ("NSCompoundPredicate", uuid);
            } else {
                _uuid = null;
                return;
            }
       }


        public static bool InstancesRespondToSelector(string selectorName) {
            return NSObject.UP_NSObject_instancesRespondToSelector ("NSCompoundPredicate", selectorName);
        }

#endregion

#region Static methods

        /// <summary>
        /// The result is typed as NSPredicate but wrapped as NSCompoundPredicate, so callers cast
        /// it when they need compound-predicate members.
        /// </summary>
        public static NSPredicate AndPredicate(object[] subpredicates) {
            string uuid = UP_NSCompoundPredicate_andPredicateWithSubpredicates_(_Serializer._Serialize(subpredicates));


            return _ObjectCache._Create(typeof(NSCompoundPredicate), uuid) as NSPredicate;
        }


        public static NSPredicate NotPredicate(NSPredicate predicate) {
            // Negation takes a single predicate uuid, and a null predicate is sent as an empty
            // string.
            string uuid = UP_NSCompoundPredicate_notPredicateWithSubpredicate_((predicate == null) ? "" : predicate.Uuid);


            return _ObjectCache._Create(typeof(NSCompoundPredicate), uuid) as NSPredicate;
        }


        public static NSPredicate OrPredicate(object[] subpredicates) {
            // Same serialization and wrapping as AndPredicate, but the native side joins the
            // subpredicates with or.
            string uuid = UP_NSCompoundPredicate_orPredicateWithSubpredicates_(_Serializer._Serialize(subpredicates));


            return _ObjectCache._Create(typeof(NSCompoundPredicate), uuid) as NSPredicate;
        }


        public static NSPredicate Predicate(string predicateFormat, object[] arguments) {
            // Unlike AndPredicate and OrPredicate, these Predicate factories wrap their result as
            // plain NSPredicate.
            string uuid = UP_NSCompoundPredicate_predicateWithFormat_argumentArray_(predicateFormat, _Serializer._Serialize(arguments));


            return _ObjectCache._Create(typeof(NSPredicate), uuid) as NSPredicate;
        }


        public static NSPredicate Predicate(Func<object, Dictionary<object, object>, bool> block) {
            // A null block sends an empty string. Otherwise the delegate and the trampoline are
            // registered together, and the returned key is handed to native code.
            string uuid = UP_NSCompoundPredicate_predicateWithBlock_((block == null) ? "" : _CallbackCache._Add(_predicateWithBlock__block_callback, block, null));


            return _ObjectCache._Create(typeof(NSPredicate), uuid) as NSPredicate;
        }


        /// <summary>
        /// The args dictionary must hold both the "evaluatedObject" and "bindings" entries. Each
        /// entry is deserialized before the user's delegate is called.
        /// </summary>
        private static object _predicateWithBlock__block_callback(Delegate _callbackGeneric, Dictionary<string, object> args) {
            Func<object, Dictionary<object, object>, bool> callback = _callbackGeneric as Func<object, Dictionary<object, object>, bool>;
            object arg_1 = _Serializer._Deserialize(args["evaluatedObject"]);
            Dictionary<object, object> arg_2 = _Serializer._Deserialize(args["bindings"]) as Dictionary<object, object>;
            // The delegate's bool is serialized before it goes back to native code.
            return _Serializer._Serialize(callback(arg_1, arg_2));
        }


        public static NSPredicate Predicate(bool value) {
            // The constant bool is passed through unchanged.
            string uuid = UP_NSCompoundPredicate_predicateWithValue_(value);


            return _ObjectCache._Create(typeof(NSPredicate), uuid) as NSPredicate;
        }


        public virtual NSCompoundPredicateType CompoundPredicateType() {
            // Casts the native int straight to the enum without validating it.
            return (NSCompoundPredicateType) UP_NSCompoundPredicate_compoundPredicateType(Uuid);
        }


        public virtual object[] Subpredicates() {
            // The as cast returns null when the native string does not decode to an object array.
            return _Serializer._Deserialize(UP_NSCompoundPredicate_subpredicates(Uuid)) as object[];
        }

#endregion

#region Lambdas

#endregion
    }

    /* @endcond */

}
