/*
 * Connects Foundation's block-based notification observing to managed delegates. _AddObserver
 * stores the delegate in _CallbackCache together with a static dispatcher, registers a native
 * observer on the main operation queue, and records an ObserverEntry. When a notification arrives,
 * the dispatcher wraps it in an NSNotification and calls the stored Action or EventHandler.
 * _RemoveObserver finds the entry by name, sender uuid, delegate method and delegate target, frees
 * the callback and unregisters the native observer. The entry list is static, so an entry added
 * through one DefaultCenter() wrapper can be removed through another.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Runtime.CompilerServices;
using TELREVIK.iOS.Native.Internals;
using TELREVIK.iOS.Native;

namespace TELREVIK.iOS.Native.Foundation
{
    public class NSNotificationCenter : NSObject
    {
        #region Externs

		[DllImport("__Internal")]
		protected static extern string UP_NSNotificationCenter_addObserverForName_object_queue_usingBlock_(string objUuid, string name, string obj, string queue, string block);
	
		[DllImport("__Internal")]
		protected static extern void UP_NSNotificationCenter_removeObserver_(string objUuid, string observer);
	
		[DllImport("__Internal")]
		protected static extern string UP_NSNotificationCenter_defaultCenter();
	
		[DllImport("__Internal")]
		protected static extern void UP_NSNotificationCenter_postNotification_(string objUuid, string notification);
	
		[DllImport("__Internal")]
		protected static extern void UP_NSNotificationCenter_postNotificationName_object_(string objUuid, string aName, string anObject);
	
		[DllImport("__Internal")]
		protected static extern void UP_NSNotificationCenter_postNotificationName_object_userInfo_(string objUuid, string aName, string anObject, string aUserInfo);

        #endregion

        #region Structs

        /// <summary>
        /// One registration. Name, sender uuid, method and target form the lookup key for removal,
        /// while callbackUuid and observerObj are what removal must release.
        /// </summary>
        private struct ObserverEntry
        {
            public string notificationName;
            public string srcObjUuid;
            public string callbackUuid;
            public object observerObj;
            public MethodInfo delegateMethod;
            public object delegateTarget;
        }
        #endregion

        /// <summary>
        /// Static and shared by every center wrapper, so entries outlive the wrapper that added
        /// them.
        /// </summary>
        private static List<ObserverEntry> _observers = new List<ObserverEntry>();

        #region Constructors

		static NSNotificationCenter()
		{
		    if(_CoreInit._initialized) {}
		}

        public NSNotificationCenter(_IosBaseClass._NewHelper helper) : base(helper)
        {
        }

        public NSNotificationCenter(_IosBaseClass._NewHelper helper, string uuid) : base(helper)
        {
            _Init("NSNotificationCenter", uuid);
        }

        public NSNotificationCenter() : base(_IosBaseClass._newHelper)
        {
            string uuid = _IosBaseClass.UP_NSObject_alloc_init("NSNotificationCenter");
            if(uuid != null && uuid.Length > 0)
                _Init("NSNotificationCenter", uuid);
            else
                _uuid = null;
        }

        public static bool ClassExists
        {
            get { return InstancesRespondToSelector("init"); }
        }

        #endregion

		public void AddObserver(string notificationName, NSObject sender, Action<NSNotification> observer)
		{
			_AddObserver(notificationName, sender, observer);
		}

		public void AddObserver(string notificationName, NSObject sender, EventHandler<NSNotificationEventArgs> eventDelegate)
		{
			_AddObserver(notificationName, sender, eventDelegate);
		}

		/// <summary>
		/// A null observer throws before anything is registered, and a null srcObj leaves
		/// srcObjUuid null. Method and Target are stored rather than the delegate itself, because
		/// `-=` on an event passes a new delegate instance for the same method and target, and
		/// matching these fields still finds this entry. Adding the same delegate twice creates two
		/// entries and two native observers.
		/// </summary>
		private void _AddObserver(string notificationName, NSObject srcObj, Delegate observer)
		{
			if(observer == null)
			    throw new TELREVIK.Core.TELREVIKException("Observer cannot be null.");

			ObserverEntry entry = new ObserverEntry();
			entry.notificationName = notificationName;
			entry.srcObjUuid = srcObj != null ? srcObj.Uuid : null;
			// The uuid from _CallbackCache is passed to native code as the block, together with
			// the static dispatcher and this center, so native invocations can reach the
			// dispatcher with the stored delegate.
			entry.callbackUuid = _CallbackCache._Add(_addObserverForName_object_queue_usingBlock__block_callback, observer, this);
			entry.delegateMethod = observer.Method;
			entry.delegateTarget = observer.Target;
			// The native call returns a serialized observer token. It is kept in observerObj
			// because removal must hand it back.
			entry.observerObj = _Serializer._Deserialize(UP_NSNotificationCenter_addObserverForName_object_queue_usingBlock_(this.Uuid, notificationName, _Serializer._Serialize(srcObj), NSOperationQueue.MainQueue().Uuid, entry.callbackUuid));
			_observers.Add(entry);
		}

	    public void RemoveObserver(string notificationName, NSObject sender, Action<NSNotification> observer)
	    {
	        _RemoveObserver(notificationName, sender, observer);
	    }

	    public void RemoveObserver(string notificationName, NSObject sender, EventHandler<NSNotificationEventArgs> eventDelegate)
	    {
	        _RemoveObserver(notificationName, sender, eventDelegate);
	    }

		/// <summary>
		/// Removes at most one entry: the first whose name, sender uuid, method and target all
		/// match, with target compared by reference. If nothing matches, nothing happens. For
		/// example, after adding handler h twice for one name and sender, a single remove leaves
		/// one entry and one native observer active.
		/// </summary>
		private void _RemoveObserver(string notificationName, NSObject srcObj, Delegate observer)
		{
			if(observer == null)
				throw new TELREVIK.Core.TELREVIKException("Observer cannot be null.");
	
			string uuid = srcObj != null ? srcObj.Uuid : null;
			MethodInfo mi = observer.Method;
			object target = observer.Target;
			foreach(ObserverEntry eachEntry in _observers)
			{
				if(eachEntry.notificationName == notificationName && eachEntry.srcObjUuid == uuid && eachEntry.delegateMethod == mi && eachEntry.delegateTarget == target)
				{
					// Frees the managed callback, then unregisters the native observer using the
					// token stored when it was added.
					_CallbackCache._Remove(eachEntry.callbackUuid);
					UP_NSNotificationCenter_removeObserver_(this.Uuid, _Serializer._Serialize(eachEntry.observerObj));
					_observers.Remove(eachEntry);
					// The break is required because the list was just modified, and continuing the
					// foreach would throw InvalidOperationException.
					break;
				}
			}
		}

		/// <summary>
		/// args["note"] holds the delivered notification's uuid. An Action receives the wrapped
		/// notification directly. Otherwise the delegate is treated as an EventHandler and called
		/// with the notification's deserialized object as sender. The two AddObserver overloads are
		/// _AddObserver's only callers, so these are the two delegate types stored.
		/// </summary>
		private static object _addObserverForName_object_queue_usingBlock__block_callback(Delegate _callbackGeneric, Dictionary<string, object> args)
		{
			NSNotification notif = _ObjectCache._Create(typeof(NSNotification), args["note"] as string) as NSNotification;
	        Action<NSNotification> callback = _callbackGeneric as Action<NSNotification>;
			if(callback != null)
			{
				callback(notif);
			}
			else
			{
			    EventHandler<NSNotificationEventArgs> eventDelegate = _callbackGeneric as EventHandler<NSNotificationEventArgs>;
				eventDelegate(notif.Object(), new NSNotificationEventArgs(notif));
			}
			// The block's result is null, so nothing is passed back to native code.
			return null;
		}
	
        #region Static Methods

        public static bool InstancesRespondToSelector(string selectorName) { return NSObject.UP_NSObject_instancesRespondToSelector("NSNotificationCenter", selectorName); }

        public static NSNotificationCenter DefaultCenter()
        {
            string retObjUuid = UP_NSNotificationCenter_defaultCenter();
            return _ObjectCache._Create(typeof(NSNotificationCenter), retObjUuid) as NSNotificationCenter;
        }

        #endregion

        #region Methods

        public virtual void PostNotification(NSNotification notification)
        {
            // A null notification is sent as an empty uuid string rather than null.
            UP_NSNotificationCenter_postNotification_(this.Uuid, notification != null ? notification.Uuid : "");
        }

        public virtual void PostNotificationName(string aName, object anObject)
        {
            // anObject is serialized, the same way NSNotification.Notification sends its object.
            UP_NSNotificationCenter_postNotificationName_object_(this.Uuid, aName, _Serializer._Serialize(anObject));
        }
        
        public virtual void PostNotificationName(string aName, object anObject, Dictionary<object, object> aUserInfo)
        {
            UP_NSNotificationCenter_postNotificationName_object_userInfo_(this.Uuid, aName, _Serializer._Serialize(anObject), _Serializer._Serialize(aUserInfo));
        }

        #endregion
    }
}
