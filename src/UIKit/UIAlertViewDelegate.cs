/*
 * Managed base for the alert view delegate protocol, backed by a native object whose class name
 * defaults to "UP_UIAlertViewDelegate". _InitImplementedMethods uses reflection to find which of
 * the seven virtual methods a subclass overrides. For each one, it binds the override to a private
 * setter that stores a static callback plus the override in _CallbackCache and hands the resulting
 * key to native code. It also collects the matching selector names and sends them natively. When a
 * native callback fires, its static method rebuilds the arguments from a string-keyed dictionary,
 * turning uuids into wrappers through _ObjectCache. The void callbacks run their handler through
 * CoreXT.RunOnMainThread and return null. The bool query runs on the calling thread and returns
 * its serialized result.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using TELREVIK.Core;
using TELREVIK.iOS.Native.Foundation;
using TELREVIK.iOS.Native.Internals;

#endregion

namespace TELREVIK.iOS.Native.UIKit
{
	public class UIAlertViewDelegate: _IosBaseDelegate
	{
		// Constructors
		static UIAlertViewDelegate()
		{
			if(_CoreInit._initialized)
			{
			}
		}
		/// <summary>
		/// Uses the default native class name "UP_UIAlertViewDelegate".
		/// </summary>
		public UIAlertViewDelegate(): base(_IosBaseClass._newHelper, "UP_UIAlertViewDelegate")
		{
		}
		/// <summary>
		/// Lets a subclass supply its own helper and native class name.
		/// </summary>
		protected UIAlertViewDelegate(_IosBaseClass._NewHelper helper, string className): base(helper, className)
		{
		}

		// Overrideable methods
		protected override void _InitImplementedMethods()
		{
			// The base registration runs first, then this class adds its own optional selectors.
			base._InitImplementedMethods();
			Type _type_this = typeof(UIAlertViewDelegate);
			List<string> _implementedMethodNames = new List<string>();
			// Casting the method group to a delegate binds the most-derived override, so
			// Method.DeclaringType equals UIAlertViewDelegate only when no subclass overrides it.
			// For example, _UIAlertViewDelegate overrides this, so
			// "alertView:clickedButtonAtIndex:" is added and its callback registered.
			if(((Action<UIAlertView, int>)ClickedButtonAtIndex).Method.DeclaringType != _type_this) { _alertView_clickedButtonAtIndex__handler_ref = ClickedButtonAtIndex; _alertView_clickedButtonAtIndex__handler = _alertView_clickedButtonAtIndex__handler_ref; _implementedMethodNames.Add("alertView:clickedButtonAtIndex:"); }
			if(((Action<UIAlertView, int>)DidDismissWithButtonIndex).Method.DeclaringType != _type_this) { _alertView_didDismissWithButtonIndex__handler_ref = DidDismissWithButtonIndex; _alertView_didDismissWithButtonIndex__handler = _alertView_didDismissWithButtonIndex__handler_ref; _implementedMethodNames.Add("alertView:didDismissWithButtonIndex:"); }
			if(((Action<UIAlertView, int>)WillDismissWithButtonIndex).Method.DeclaringType != _type_this) { _alertView_willDismissWithButtonIndex__handler_ref = WillDismissWithButtonIndex; _alertView_willDismissWithButtonIndex__handler = _alertView_willDismissWithButtonIndex__handler_ref; _implementedMethodNames.Add("alertView:willDismissWithButtonIndex:"); }
			if(((Action<UIAlertView>)Cancel).Method.DeclaringType != _type_this) { _alertViewCancel__handler_ref = Cancel; _alertViewCancel__handler = _alertViewCancel__handler_ref; _implementedMethodNames.Add("alertViewCancel:"); }
			// Reports shouldEnableFirstOtherButton only for an override, so the base version's
			// false is never asked for by native code.
			if(((Func<UIAlertView, bool>)ShouldEnableFirstOtherButton).Method.DeclaringType != _type_this) { _alertViewShouldEnableFirstOtherButton__handler_ref = ShouldEnableFirstOtherButton; _alertViewShouldEnableFirstOtherButton__handler = _alertViewShouldEnableFirstOtherButton__handler_ref; _implementedMethodNames.Add("alertViewShouldEnableFirstOtherButton:"); }
			if(((Action<UIAlertView>)DidPresent).Method.DeclaringType != _type_this) { _didPresentAlertView__handler_ref = DidPresent; _didPresentAlertView__handler = _didPresentAlertView__handler_ref; _implementedMethodNames.Add("didPresentAlertView:"); }
			if(((Action<UIAlertView>)WillPresent).Method.DeclaringType != _type_this) { _willPresentAlertView__handler_ref = WillPresent; _willPresentAlertView__handler = _willPresentAlertView__handler_ref; _implementedMethodNames.Add("willPresentAlertView:"); }
			// Nothing is sent when no method is overridden, so a plain UIAlertViewDelegate
			// registers no optional selectors.
			if(_implementedMethodNames.Count > 0)
			{
				_IosBaseDelegate.UP_ProtocolBase_add_optionals(Uuid, _Serializer._Serialize(_implementedMethodNames));
			}
		}

		#region clickedButtonAtIndex
		/// <summary>
		/// Holds the bound override assigned by _InitImplementedMethods; stays null if the method
		/// is not overridden.
		/// </summary>
		private Action<UIAlertView, int> _alertView_clickedButtonAtIndex__handler_ref = null;


		private Action<UIAlertView, int> _alertView_clickedButtonAtIndex__handler
		{
			set
			{
				// A non-null handler is stored in _CallbackCache together with the static callback
				// and this object, and the returned key goes to native code. A null handler sends
				// an empty string instead.
				UP_UIAlertViewDelegate_set__alertView_clickedButtonAtIndex__handler(Uuid, value != null ? _CallbackCache._Add(_set__alertView_clickedButtonAtIndex__handler_value_callback, value, this) : "");
			}
		}
		private static object _set__alertView_clickedButtonAtIndex__handler_value_callback(Delegate _callbackGeneric, Dictionary<string, object> args)
		{
				// Returns null whatever happens; the handler itself goes through
				// CoreXT.RunOnMainThread. A missing "alertView" or "buttonIndex" key throws inside
				// that delegate, not here.
				CoreXT.RunOnMainThread(delegate
				{


					Action<UIAlertView, int> _callback = _callbackGeneric as Action<UIAlertView, int>;
					// The uuid in "alertView" is turned into a wrapper through the object cache; a
					// non-string value becomes null through the as cast.
					UIAlertView _arg0 = _ObjectCache._Create(typeof(UIAlertView), args["alertView"] as string) as UIAlertView;

					// Convert.ChangeType accepts any convertible number or numeric string, so a
					// boxed long 2 or the string "2" both give 2.
					int _arg1 = (int)Convert.ChangeType(args["buttonIndex"], typeof(int));



					_callback(_arg0, _arg1);
				});
			return null;
		}


		[DllImport("__Internal", EntryPoint="UP_UIAlertViewDelegate_set__alertView_clickedButtonAtIndex__handler")]
		protected static extern void UP_UIAlertViewDelegate_set__alertView_clickedButtonAtIndex__handler(string objUuid, string value);





		/// <summary>
		/// Empty by default; overriding it is what makes _InitImplementedMethods register this
		/// selector.
		/// </summary>
		public virtual void ClickedButtonAtIndex(UIAlertView alertView, int buttonIndex)
		{
		}
		#endregion
		#region didDismissWithButtonIndex
		private Action<UIAlertView, int> _alertView_didDismissWithButtonIndex__handler_ref = null;


		private Action<UIAlertView, int> _alertView_didDismissWithButtonIndex__handler
		{
			set
			{
				// Same registration as the clicked-button setter, for the did-dismiss callback.
				UP_UIAlertViewDelegate_set__alertView_didDismissWithButtonIndex__handler(Uuid, value != null ? _CallbackCache._Add(_set__alertView_didDismissWithButtonIndex__handler_value_callback, value, this) : "");
			}
		}
		private static object _set__alertView_didDismissWithButtonIndex__handler_value_callback(Delegate _callbackGeneric, Dictionary<string, object> args)
		{
				CoreXT.RunOnMainThread(delegate
				{


					Action<UIAlertView, int> _callback = _callbackGeneric as Action<UIAlertView, int>;
					UIAlertView _arg0 = _ObjectCache._Create(typeof(UIAlertView), args["alertView"] as string) as UIAlertView;

					int _arg1 = (int)Convert.ChangeType(args["buttonIndex"], typeof(int));



					_callback(_arg0, _arg1);
				});
			return null;
		}


		[DllImport("__Internal", EntryPoint="UP_UIAlertViewDelegate_set__alertView_didDismissWithButtonIndex__handler")]
		protected static extern void UP_UIAlertViewDelegate_set__alertView_didDismissWithButtonIndex__handler(string objUuid, string value);





		public virtual void DidDismissWithButtonIndex(UIAlertView alertView, int buttonIndex)
		{
		}
		#endregion
		#region willDismissWithButtonIndex
		private Action<UIAlertView, int> _alertView_willDismissWithButtonIndex__handler_ref = null;


		private Action<UIAlertView, int> _alertView_willDismissWithButtonIndex__handler
		{
			set
			{
				// Same registration as the clicked-button setter, for the will-dismiss callback.
				UP_UIAlertViewDelegate_set__alertView_willDismissWithButtonIndex__handler(Uuid, value != null ? _CallbackCache._Add(_set__alertView_willDismissWithButtonIndex__handler_value_callback, value, this) : "");
			}
		}
		private static object _set__alertView_willDismissWithButtonIndex__handler_value_callback(Delegate _callbackGeneric, Dictionary<string, object> args)
		{
				CoreXT.RunOnMainThread(delegate
				{


					Action<UIAlertView, int> _callback = _callbackGeneric as Action<UIAlertView, int>;
					UIAlertView _arg0 = _ObjectCache._Create(typeof(UIAlertView), args["alertView"] as string) as UIAlertView;

					int _arg1 = (int)Convert.ChangeType(args["buttonIndex"], typeof(int));



					_callback(_arg0, _arg1);
				});
			return null;
		}


		[DllImport("__Internal", EntryPoint="UP_UIAlertViewDelegate_set__alertView_willDismissWithButtonIndex__handler")]
		protected static extern void UP_UIAlertViewDelegate_set__alertView_willDismissWithButtonIndex__handler(string objUuid, string value);





		public virtual void WillDismissWithButtonIndex(UIAlertView alertView, int buttonIndex)
		{
		}
		#endregion
		#region alertViewCancel
		private Action<UIAlertView> _alertViewCancel__handler_ref = null;


		private Action<UIAlertView> _alertViewCancel__handler
		{
			set
			{
				// Same registration, for the cancel callback, which carries only the alert view.
				UP_UIAlertViewDelegate_set__alertViewCancel__handler(Uuid, value != null ? _CallbackCache._Add(_set__alertViewCancel__handler_value_callback, value, this) : "");
			}
		}
		private static object _set__alertViewCancel__handler_value_callback(Delegate _callbackGeneric, Dictionary<string, object> args)
		{
				// Only "alertView" is read; the handler gets no index.
				CoreXT.RunOnMainThread(delegate
				{


					Action<UIAlertView> _callback = _callbackGeneric as Action<UIAlertView>;
					UIAlertView _arg0 = _ObjectCache._Create(typeof(UIAlertView), args["alertView"] as string) as UIAlertView;




					_callback(_arg0);
				});
			return null;
		}


		[DllImport("__Internal", EntryPoint="UP_UIAlertViewDelegate_set__alertViewCancel__handler")]
		protected static extern void UP_UIAlertViewDelegate_set__alertViewCancel__handler(string objUuid, string value);







		public virtual void Cancel(UIAlertView alertView)
		{
		}
		#endregion
		#region alertViewShouldEnableFirstOtherButton
		private Func<UIAlertView, bool> _alertViewShouldEnableFirstOtherButton__handler_ref = null;


		private Func<UIAlertView, bool> _alertViewShouldEnableFirstOtherButton__handler
		{
			set
			{
				UP_UIAlertViewDelegate_set__alertViewShouldEnableFirstOtherButton__handler(Uuid, value != null ? _CallbackCache._Add(_set__alertViewShouldEnableFirstOtherButton__handler_value_callback, value, this) : "");
			}
		}
		/// <summary>
		/// Runs on the calling thread without RunOnMainThread because native code needs the answer.
		/// The handler's bool is serialized and returned, where void callbacks return null.
		/// </summary>
		private static object _set__alertViewShouldEnableFirstOtherButton__handler_value_callback(Delegate _callbackGeneric, Dictionary<string, object> args)
		{
					Func<UIAlertView, bool> _callback = _callbackGeneric as Func<UIAlertView, bool>;
					UIAlertView _arg0 = _ObjectCache._Create(typeof(UIAlertView), args["alertView"] as string) as UIAlertView;



					bool _ret_callback = _callback(_arg0);
					return _Serializer._Serialize(_ret_callback);
		}


		[DllImport("__Internal", EntryPoint="UP_UIAlertViewDelegate_set__alertViewShouldEnableFirstOtherButton__handler")]
		protected static extern void UP_UIAlertViewDelegate_set__alertViewShouldEnableFirstOtherButton__handler(string objUuid, string value);







		/// <summary>
		/// Default is false, but this is registered only when a subclass overrides it; without an
		/// override the first other button stays enabled.
		/// </summary>
		public virtual bool ShouldEnableFirstOtherButton(UIAlertView alertView)
		{
			return false;
		}
		#endregion
		#region didPresentAlertView
		private Action<UIAlertView> _didPresentAlertView__handler_ref = null;


		private Action<UIAlertView> _didPresentAlertView__handler
		{
			set
			{
				// Same registration as the cancel setter, for the did-present callback.
				UP_UIAlertViewDelegate_set__didPresentAlertView__handler(Uuid, value != null ? _CallbackCache._Add(_set__didPresentAlertView__handler_value_callback, value, this) : "");
			}
		}
		private static object _set__didPresentAlertView__handler_value_callback(Delegate _callbackGeneric, Dictionary<string, object> args)
		{
				CoreXT.RunOnMainThread(delegate
				{


					Action<UIAlertView> _callback = _callbackGeneric as Action<UIAlertView>;
					UIAlertView _arg0 = _ObjectCache._Create(typeof(UIAlertView), args["alertView"] as string) as UIAlertView;




					_callback(_arg0);
				});
			return null;
		}


		[DllImport("__Internal", EntryPoint="UP_UIAlertViewDelegate_set__didPresentAlertView__handler")]
		protected static extern void UP_UIAlertViewDelegate_set__didPresentAlertView__handler(string objUuid, string value);







		public virtual void DidPresent(UIAlertView alertView)
		{
		}
		#endregion
		#region willPresentAlertView
		private Action<UIAlertView> _willPresentAlertView__handler_ref = null;


		private Action<UIAlertView> _willPresentAlertView__handler
		{
			set
			{
				// Same registration as the cancel setter, for the will-present callback.
				UP_UIAlertViewDelegate_set__willPresentAlertView__handler(Uuid, value != null ? _CallbackCache._Add(_set__willPresentAlertView__handler_value_callback, value, this) : "");
			}
		}
		private static object _set__willPresentAlertView__handler_value_callback(Delegate _callbackGeneric, Dictionary<string, object> args)
		{
				// Like the other void callbacks, queues the handler with the rebuilt alert view
				// and returns null.
				CoreXT.RunOnMainThread(delegate
				{


					Action<UIAlertView> _callback = _callbackGeneric as Action<UIAlertView>;
					UIAlertView _arg0 = _ObjectCache._Create(typeof(UIAlertView), args["alertView"] as string) as UIAlertView;




					_callback(_arg0);
				});
			return null;
		}


		[DllImport("__Internal", EntryPoint="UP_UIAlertViewDelegate_set__willPresentAlertView__handler")]
		protected static extern void UP_UIAlertViewDelegate_set__willPresentAlertView__handler(string objUuid, string value);







		public virtual void WillPresent(UIAlertView alertView)
		{
		}
		#endregion
	}
}
