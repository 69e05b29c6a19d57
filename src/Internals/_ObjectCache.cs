/*
 * Keeps one weakly held C# wrapper per native object uuid and disposes native objects after their
 * wrappers die. _Init registers an entry point with the native layer, and _Add records wrappers as
 * _IosBaseClass._Init builds them. _Create returns the live wrapper for a uuid or builds one by
 * reflection. The wrapper finalizer calls _Remove, which queues the uuid, and _Gc later disposes
 * each queued native object that no wrapper holds again.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

using TELREVIK.Utils;

namespace TELREVIK.iOS.Native.Internals {
	public class _ObjectCache {
		
		public delegate void RemoveCallback(string uuid);

		[DllImport("__Internal")]
		private static extern void UP_initObjectCache(RemoveCallback removeCallback);

		[DllImport("__Internal")]
		private static extern void UP_disposeObject(string uuid);

		[DllImport("__Internal")]
		private static extern void UP_setDebugOn(bool value);

		internal _ObjectCache() {}

	    /// <summary>
	    /// Initialize _ObjectCache
	    /// </summary>
	 	internal static void _Init() {
	 		UP_initObjectCache(_RemoveCallback);
	 	}

		[MonoPInvokeCallback(typeof(_ObjectCache.RemoveCallback))]
		public static void _RemoveCallback(string uuid) {
		}
		
		private static Dictionary<string,System.WeakReference> _nativeObjs = new Dictionary<string, System.WeakReference>();
		/// <summary>
		/// The signature _Create looks for. Every type it builds needs a public (_NewHelper,
		/// string) constructor, or GetConstructor returns null and the Invoke call throws.
		/// </summary>
		private static Type[] s_constructorTypes = new Type[] { typeof(_IosBaseClass._NewHelper), typeof(string) };

        internal static void _Add(string uuid, _IosBaseClass obj) {
            lock (_nativeObjs) {
                // A newer wrapper for the same uuid replaces the old entry.
                _nativeObjs[uuid] = new System.WeakReference(obj);
            }
        }

        internal static _IosBaseClass _Get(string uuid) {
            lock (_nativeObjs) {
                System.WeakReference wr = null;
                if (_nativeObjs.TryGetValue(uuid, out wr) && wr.IsAlive) {
                    return wr.Target as _IosBaseClass;
                } else {
                    return null;
                }
            }
        }

        /// <summary>
        /// Create a native object wrapper from an existing native object UUID.
        /// Used to represent native objects returned by methods and functions.
        /// </summary>
        /// <param name="type"> wrapper class type</param>
        /// <param name="uuid"> native object UUID</param>
        /// <returns> wrapper object</returns>
        public static _IosBaseClass _Create(Type type, string uuid) {
            // The lock is reentrant, so the nested _Get, and the _Add reached through the invoked
            // constructor's _Init, do not deadlock on this thread.
            lock (_nativeObjs) {
                if (uuid == null || uuid.Length == 0) {
                    return null;
                }
                _IosBaseClass obj = _Get(uuid);
                if (obj != null) {
                    return obj;
                }
                ConstructorInfo ci = type.GetConstructor(s_constructorTypes);
                // For example, a uuid with no live entry builds a new wrapper whose (helper, uuid)
                // constructor calls _Init and so _Add, which caches the wrapper for the next call.
                obj = ci.Invoke(new object[]{_IosBaseClass._newHelper, uuid}) as _IosBaseClass;
                return obj;
            }
		}
		
		private static List<string> _deletingUuids = new List<string>();
		
        public static void _Remove(string uuid) {
            if (uuid != null) {
                lock (_nativeObjs) {
                    // The uuid is queued even when a live entry exists, because _Gc rechecks
                    // before disposing.
                    _deletingUuids.Add(uuid);
                    // A live entry belongs to a newer wrapper of the same uuid.
                    if (_Get(uuid) == null) {
                        _nativeObjs.Remove(uuid);
                    }
                }
            }
        }

        internal static void _Gc() {
            lock (_nativeObjs) {
                if (_deletingUuids.Count > 0) {
                    foreach (string uuid in _deletingUuids) {
                        // double-check this object hasn't been resurrected
                        if (_Get(uuid) == null) {
                            try {
                                UP_disposeObject(uuid);
                            } catch (Exception) {
                            }
                        }
                    }
                    _deletingUuids.Clear();
                }
            }
        }

		public static void _SetDebugOn(bool value) {
			UP_setDebugOn(value);
		}
	}
}
