/*
 * Routes calls from native code to registered C# delegates. _Init hands the native layer four
 * static entry points, and _Add stores a delegate under a generated ID. When native code fires
 * that ID, _Callback parses the JSON arguments and lets the entry's helper make the call and
 * return a string. Owned entries are also indexed by owner uuid, and _Remove and _RemoveByOwner
 * keep both maps in step.
 */
using System.Runtime.InteropServices;
using TELREVIK.Utils;
using System.Collections.Generic;
using TELREVIK.Core;

namespace TELREVIK.iOS.Native.Internals {

	public class _CallbackCache {

		public delegate string CallbackCallback(string callbackId, string args);

		public delegate void DebugCallback(string str);

		public delegate object HelperDelegate(System.Delegate callback, System.Collections.Generic.Dictionary<string, object> args);

		public delegate void ExceptionCallback(string str);

		public delegate void RemoveCallbackCallback(string callbackId);

		[DllImport("__Internal")]
		private static extern void UP_initCallbackCache(DebugCallback debugCallback, CallbackCallback callbackCallback, RemoveCallbackCallback removeCallbackCallback, ExceptionCallback exceptionCallback);

		internal static void _Init() 
		{
			// Registers the debug, callback, removal and exception entry points, each marked
			// MonoPInvokeCallback so that native code can call it.
			UP_initCallbackCache(_DebugLog, _Callback, _Remove, _ThrowException);
		}

		[MonoPInvokeCallback(typeof(_CallbackCache.DebugCallback))]
		public static void _DebugLog(string str) 
		{
			UnityEngine.Debug.Log(str);
		}

		[MonoPInvokeCallback(typeof(_CallbackCache.ExceptionCallback))]
		public static void _ThrowException(string str) {
			UnityEngine.Debug.Log("exception: " + str);
			throw new TELREVIKException(str);
		}

		[MonoPInvokeCallback(typeof(_CallbackCache.CallbackCallback))]
		public static string _Callback(string callbackId,string argsJson) 
		{
			string res = null;
			_CallbackEntry cbe = _Get(callbackId);
			if (cbe != null) {
				System.WeakReference wr = cbe._callback as System.WeakReference;
				// A live WeakReference gives its target. A dead one leaves the WeakReference
				// itself, which is not a Delegate, so cb is null and the miss is logged. Delegates
				// stored directly, as _Add stores them, are used as they are.
				System.Delegate cb = (wr != null && wr.IsAlive? wr.Target: cbe._callback) as System.Delegate;
				if (cb != null) {
					Dictionary<string,object> args = Json.Deserialize(argsJson) as Dictionary<string,object>;
					// A result that is not a string reaches native code as null.
					res = cbe._helper(cb,args) as string;
				} else {
					UnityEngine.Debug.Log("no callback: " + callbackId + ", " + cbe._helper.Method.DeclaringType.Name + "." + cbe._helper.Method.Name);
				}
			} else {
				UnityEngine.Debug.Log("no callback entry: " + callbackId);
			}
			return res;
		}

		private static Dictionary<string,_CallbackEntry> _callbacksById = new Dictionary<string,_CallbackEntry>();
		/// <summary>
		/// Maps owner uuid to callback ID to delegate. Only the IDs are read, to know which entries
		/// to drop from _callbacksById.
		/// </summary>
		private static Dictionary<string,Dictionary<string,System.Delegate>> _callbacksByOwner = new Dictionary<string,Dictionary<string,System.Delegate>>(); 

		/// <summary>
		/// A null callback yields an empty ID and registers nothing. A callback with an owner is
		/// also listed under the owner's uuid, for _RemoveByOwner.
		/// </summary>
		public static string _Add(HelperDelegate helper, System.Delegate callback, _IosBaseClass owner) 
		{
			if (callback == null) {
				return "";
			}
			_CallbackEntry cbe = new _CallbackEntry();
			cbe._uuid = UUID.Generate();
			cbe._helper = helper;
			cbe._callback = callback;
			_callbacksById[cbe._uuid] = cbe;
			if (owner != null) {
				cbe._ownerUuid = owner.Uuid;
				Dictionary<string,System.Delegate> callbacks = null;
				if (!_callbacksByOwner.TryGetValue(cbe._ownerUuid,out callbacks)) {
					callbacks = _callbacksByOwner[cbe._ownerUuid] = new Dictionary<string,System.Delegate>();
				}
				callbacks[cbe._uuid] = callback;
			}
			return cbe._uuid;
		}


		[MonoPInvokeCallback(typeof(_CallbackCache.RemoveCallbackCallback))]
		public static void _Remove(string callbackId) 
		{
			_CallbackEntry cbe = null;
			_callbacksById.TryGetValue(callbackId,out cbe);
			if (cbe != null) {
				_callbacksById.Remove(callbackId);
				if (cbe._ownerUuid != null) {
					Dictionary<string,System.Delegate> callbacks = null;
					if (_callbacksByOwner.TryGetValue(cbe._ownerUuid,out callbacks)) {
						callbacks.Remove(callbackId);
						// An owner's set is dropped when its last callback goes, so no empty sets
						// linger.
						if (callbacks.Count == 0) {
							_callbacksByOwner.Remove(cbe._ownerUuid);
						}
					}
				}
			}
		}

		internal static void _RemoveByOwner(string ownerUuid) 
		{
			Dictionary<string,System.Delegate> callbacks = null;
			_callbacksByOwner.TryGetValue(ownerUuid,out callbacks);
			if (callbacks != null) {
				foreach(KeyValuePair<string,System.Delegate> entry in callbacks) {
					// The owner's set is removed whole after the loop, so the loop never modifies
					// the dictionary it is enumerating.
					_callbacksById.Remove(entry.Key);
				}
				_callbacksByOwner.Remove(ownerUuid);
			}
		}
		
		public static _CallbackEntry _Get(string callbackId) 
		{
			_CallbackEntry cbe = null;
			// Unknown IDs give null, which _Callback logs as a missing entry.
			_callbacksById.TryGetValue(callbackId,out cbe);
			return cbe;
		}
	}
}
