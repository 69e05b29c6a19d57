/*
 * Wraps a native alert view that is identified by a string uuid, and forwards every property and
 * method to a native entry point through P/Invoke, passing that uuid first. Constructors allocate
 * the native object and bind it with _Init. If allocation returns null or an empty string, _uuid
 * is left null. Events and the enable-button handler all go through one private
 * _UIAlertViewDelegate. The first add or assignment creates it and installs it natively through
 * the Delegate property, then stores the handler in one of its fields. Removing a handler only
 * detaches it and never uninstalls the private delegate.
 */
#region Imports

using System;
using System.Runtime.InteropServices;
using TELREVIK.iOS.Native.Foundation;
using TELREVIK.iOS.Native.Internals;

#endregion

namespace TELREVIK.iOS.Native.UIKit
{
	public class UIAlertView: UIView
	{
		/// <summary>
		/// Created lazily by the first event add or handler assignment, then shared by all six
		/// events and shouldEnableFirstOtherButtonHandler; null until then.
		/// </summary>
		private _UIAlertViewDelegate _Delegate;

		// Constructors
		static UIAlertView()
		{
			// The empty branch only reads _CoreInit._initialized, which makes the runtime
			// initialize _CoreInit before UIAlertView is first used.
			if(_CoreInit._initialized)
			{
			}
		}
		/// <summary>
		/// Passes the helper to the base without allocating a native object or calling _Init.
		/// </summary>
		public UIAlertView(_IosBaseClass._NewHelper helper): base(helper)
		{
		}
		/// <summary>
		/// Binds this wrapper to an already existing native object whose uuid is given, instead of
		/// allocating a new one.
		/// </summary>
		public UIAlertView(_IosBaseClass._NewHelper helper, string uuid): base(helper)
		{
			_Init("UIAlertView", uuid);
		}
		public UIAlertView(): base(_IosBaseClass._newHelper)
		{
			// Allocates with plain init. The uuid must be non-null and non-empty before _Init
			// runs; otherwise the wrapper is left with a null _uuid.
			string _uuid_new = _IosBaseClass.UP_NSObject_alloc_init("UIAlertView");
			if(_uuid_new != null && _uuid_new.Length > 0)
			{
				_Init("UIAlertView", _uuid_new);
			}
			else
			{
				_uuid = null;
			}
		}
		public static bool ClassExists
		{
			get
			{
				// Asks the native runtime whether UIAlertView instances respond to init, so it
				// returns false where the class is unavailable.
				return InstancesRespondToSelector("init");
			}
		}

		// Properties
		public virtual UIAlertViewStyle alertViewStyle
		{
			get
			{
				// The native value arrives as an int and is cast to the enum; C# lets a number
				// with no matching member pass through this cast without error.
				return (UIAlertViewStyle)UP_UIAlertView_get_alertViewStyle(Uuid);
			}
			set
			{
				UP_UIAlertView_set_alertViewStyle(Uuid, (int)value);
			}
		}
		public virtual int cancelButtonIndex
		{
			get
			{
				return UP_UIAlertView_get_cancelButtonIndex(Uuid);
			}
			set
			{
				UP_UIAlertView_set_cancelButtonIndex(Uuid, value);
			}
		}
		public virtual UIAlertViewDelegate Delegate
		{
			get
			{
				string _ret = UP_UIAlertView_get_delegate(Uuid);
				// The event accessors compare this result with _Delegate. If the cache does not
				// return the same instance for the same uuid, every add reassigns the native
				// delegate.
				return _ObjectCache._Create(typeof(UIAlertViewDelegate), _ret) as UIAlertViewDelegate;
			}
			set
			{
				// A null value is sent as an empty string, which clears the native delegate.
				UP_UIAlertView_set_delegate(Uuid, value != null ? value.Uuid : "");
			}
		}
		public virtual int firstOtherButtonIndex
		{
			get
			{
				return UP_UIAlertView_get_firstOtherButtonIndex(Uuid);
			}
		}
		public virtual string message
		{
			get
			{
				return UP_UIAlertView_get_message(Uuid);
			}
			set
			{
				UP_UIAlertView_set_message(Uuid, value);
			}
		}
		public virtual int numberOfButtons
		{
			get
			{
				return UP_UIAlertView_get_numberOfButtons(Uuid);
			}
		}
		public virtual string title
		{
			get
			{
				return UP_UIAlertView_get_title(Uuid);
			}
			set
			{
				UP_UIAlertView_set_title(Uuid, value);
			}
		}
		public virtual bool visible
		{
			get
			{
				return UP_UIAlertView_get_visible(Uuid);
			}
		}
		#region p/invoke entry points

		/// <summary>
		/// "__Internal" binds to symbols linked into the app binary itself rather than to a
		/// separately loaded library. Every entry point here takes the object's uuid first.
		/// </summary>
		[DllImport("__Internal", EntryPoint="UP_UIAlertView_get_alertViewStyle")]
		protected static extern int UP_UIAlertView_get_alertViewStyle(string objUuid);

		[DllImport("__Internal", EntryPoint="UP_UIAlertView_set_alertViewStyle")]
		protected static extern void UP_UIAlertView_set_alertViewStyle(string objUuid, int value);

		[DllImport("__Internal", EntryPoint="UP_UIAlertView_get_cancelButtonIndex")]
		protected static extern int UP_UIAlertView_get_cancelButtonIndex(string objUuid);

		[DllImport("__Internal", EntryPoint="UP_UIAlertView_set_cancelButtonIndex")]
		protected static extern void UP_UIAlertView_set_cancelButtonIndex(string objUuid, int value);

		[DllImport("__Internal", EntryPoint="UP_UIAlertView_get_delegate")]
		protected static extern string UP_UIAlertView_get_delegate(string objUuid);

		[DllImport("__Internal", EntryPoint="UP_UIAlertView_set_delegate")]
		protected static extern void UP_UIAlertView_set_delegate(string objUuid, string value);

		[DllImport("__Internal", EntryPoint="UP_UIAlertView_get_firstOtherButtonIndex")]
		protected static extern int UP_UIAlertView_get_firstOtherButtonIndex(string objUuid);

		[DllImport("__Internal", EntryPoint="UP_UIAlertView_get_message")]
		protected static extern string UP_UIAlertView_get_message(string objUuid);

		[DllImport("__Internal", EntryPoint="UP_UIAlertView_set_message")]
		protected static extern void UP_UIAlertView_set_message(string objUuid, string value);

		[DllImport("__Internal", EntryPoint="UP_UIAlertView_get_numberOfButtons")]
		protected static extern int UP_UIAlertView_get_numberOfButtons(string objUuid);

		[DllImport("__Internal", EntryPoint="UP_UIAlertView_get_title")]
		protected static extern string UP_UIAlertView_get_title(string objUuid);

		[DllImport("__Internal", EntryPoint="UP_UIAlertView_set_title")]
		protected static extern void UP_UIAlertView_set_title(string objUuid, string value);

		[DllImport("__Internal", EntryPoint="UP_UIAlertView_get_visible")]
		protected static extern bool UP_UIAlertView_get_visible(string objUuid);

		[DllImport("__Internal", EntryPoint="UP_UIAlertView_addButtonWithTitle_")]
		protected static extern int UP_UIAlertView_addButtonWithTitle_(string objUuid, string title);

		[DllImport("__Internal", EntryPoint="UP_UIAlertView_buttonTitleAtIndex_")]
		protected static extern string UP_UIAlertView_buttonTitleAtIndex_(string objUuid, int buttonIndex);

		[DllImport("__Internal", EntryPoint="UP_UIAlertView_dismissWithClickedButtonIndex_animated_")]
		protected static extern void UP_UIAlertView_dismissWithClickedButtonIndex_animated_(string objUuid, int buttonIndex, bool animated);

		/// <summary>
		/// Takes the class name and returns the new object's uuid. otherButtonTitles is a single
		/// string, not a list.
		/// </summary>
		[DllImport("__Internal", EntryPoint="UP_UIAlertView_alloc_initWithTitle_message_delegate_cancelButtonTitle_otherButtonTitles_")]
		protected static extern string UP_UIAlertView_alloc_initWithTitle_message_delegate_cancelButtonTitle_otherButtonTitles_(string className, string title, string message, string aDelegate, string cancelButtonTitle, string otherButtonTitles);

		[DllImport("__Internal", EntryPoint="UP_UIAlertView_show")]
		protected static extern void UP_UIAlertView_show(string objUuid);

		[DllImport("__Internal", EntryPoint="UP_UIAlertView_textFieldAtIndex_")]
		protected static extern string UP_UIAlertView_textFieldAtIndex_(string objUuid, int textFieldIndex);

		#endregion

		// Methods
		public UIAlertView(string title, string message, UIAlertViewDelegate aDelegate, string cancelButtonTitle, string otherButtonTitles): base(_IosBaseClass._newHelper)
		{
			// A null delegate is passed as an empty string; the same non-empty check as the
			// parameterless constructor decides whether _Init runs.
			string _uuid_new = UP_UIAlertView_alloc_initWithTitle_message_delegate_cancelButtonTitle_otherButtonTitles_("UIAlertView", title, message, aDelegate != null ? aDelegate.Uuid : "", cancelButtonTitle, otherButtonTitles);
			if(_uuid_new != null && _uuid_new.Length > 0)
			{
				_Init("UIAlertView", _uuid_new);
			}
			else
			{
				_uuid = null;
			}
		}
		public UIAlertView(UnityEngine.Rect frame): base(_IosBaseClass._newHelper)
		{
			// Reuses UIView's initWithFrame entry point under the class name "UIAlertView",
			// sending the Rect in serialized form.
			string _uuid_new = UIView.UP_UIView_alloc_initWithFrame_("UIAlertView", _Serializer._Serialize(frame));
			if(_uuid_new != null && _uuid_new.Length > 0)
			{
				_Init("UIAlertView", _uuid_new);
			}
			else
			{
				_uuid = null;
			}
		}
		/// <summary>
		/// Queries the class named "UIAlertView", not the runtime type of a subclass.
		/// </summary>
		public static bool InstancesRespondToSelector(string selectorName)
		{
			return NSObject.UP_NSObject_instancesRespondToSelector("UIAlertView", selectorName);
		}
		public virtual int AddButton(string title)
		{
			// Returns the index the native side assigned to the newly added button.
			return UP_UIAlertView_addButtonWithTitle_(Uuid, title);
		}
		public virtual string ButtonTitleAtIndex(int buttonIndex)
		{
			return UP_UIAlertView_buttonTitleAtIndex_(Uuid, buttonIndex);
		}
		public virtual void Dismiss(int buttonIndex, bool animated)
		{
			UP_UIAlertView_dismissWithClickedButtonIndex_animated_(Uuid, buttonIndex, animated);
		}
		public virtual void Show()
		{
			UP_UIAlertView_show(Uuid);
		}
		public virtual UITextField TextFieldAtIndex(int textFieldIndex)
		{
			string _ret = UP_UIAlertView_textFieldAtIndex_(Uuid, textFieldIndex);
			// The native call returns the text field's uuid, which the object cache turns into a
			// UITextField wrapper.
			return _ObjectCache._Create(typeof(UITextField), _ret) as UITextField;
		}

		#region Event handlers

		#region ClickedButtonAtIndex
		/// <summary>
		/// Carries the index of the button that was tapped, as reported by the native callback.
		/// </summary>
		public class ClickedButtonAtIndexEventArgs : EventArgs
		{
			public readonly int buttonIndex;
			public ClickedButtonAtIndexEventArgs(int buttonIndex)
			{
				this.buttonIndex = buttonIndex;
			}
		}
		#endregion
		#region DidDismissWithButtonIndex
		public class DidDismissWithButtonIndexEventArgs : EventArgs
		{
			public readonly int buttonIndex;
			public DidDismissWithButtonIndexEventArgs(int buttonIndex)
			{
				this.buttonIndex = buttonIndex;
			}
		}
		#endregion
		#region WillDismissWithButtonIndex
		public class WillDismissWithButtonIndexEventArgs : EventArgs
		{
			public readonly int buttonIndex;
			public WillDismissWithButtonIndexEventArgs(int buttonIndex)
			{
				this.buttonIndex = buttonIndex;
			}
		}
		#endregion

		#region Delegate Class
		/// <summary>
		/// Overrides all seven protocol methods. As a result, the base class's reflection check
		/// registers every selector natively, even for events nobody has subscribed to. Each
		/// override forwards to its handler field, and a null field means the call does nothing.
		/// </summary>
		internal class _UIAlertViewDelegate: UIAlertViewDelegate
		{
			// Events
			#region ClickedButtonAtIndex
			internal EventHandler<UIAlertView.ClickedButtonAtIndexEventArgs> _ClickedButtonAtIndexHandlers;

			public override void ClickedButtonAtIndex(UIAlertView alertView, int buttonIndex)
			{
				if(_ClickedButtonAtIndexHandlers != null)
				{
					// The sender is the alertView argument rebuilt from the native callback, not
					// necessarily this wrapper instance.
					_ClickedButtonAtIndexHandlers(alertView, new UIAlertView.ClickedButtonAtIndexEventArgs(buttonIndex));
				}
			}
			#endregion
			#region DidDismissWithButtonIndex
			internal EventHandler<UIAlertView.DidDismissWithButtonIndexEventArgs> _DidDismissWithButtonIndexHandlers;

			public override void DidDismissWithButtonIndex(UIAlertView alertView, int buttonIndex)
			{
				if(_DidDismissWithButtonIndexHandlers != null)
				{
					_DidDismissWithButtonIndexHandlers(alertView, new UIAlertView.DidDismissWithButtonIndexEventArgs(buttonIndex));
				}
			}
			#endregion
			#region WillDismissWithButtonIndex
			internal EventHandler<UIAlertView.WillDismissWithButtonIndexEventArgs> _WillDismissWithButtonIndexHandlers;

			public override void WillDismissWithButtonIndex(UIAlertView alertView, int buttonIndex)
			{
				if(_WillDismissWithButtonIndexHandlers != null)
				{
					_WillDismissWithButtonIndexHandlers(alertView, new UIAlertView.WillDismissWithButtonIndexEventArgs(buttonIndex));
				}
			}
			#endregion
			#region Cancel
			internal EventHandler<EventArgs> _CancelHandlers;

			public override void Cancel(UIAlertView alertView)
			{
				if(_CancelHandlers != null)
				{
					_CancelHandlers(alertView, EventArgs.Empty);
				}
			}
			#endregion

			// Properties
			#region shouldEnableFirstOtherButton
			internal Func<UIAlertView, bool> _ShouldEnableFirstOtherButtonHandler;

			public override bool ShouldEnableFirstOtherButton(UIAlertView alertView)
			{
				if(_ShouldEnableFirstOtherButtonHandler != null)
				{
					return _ShouldEnableFirstOtherButtonHandler(alertView);
				}
				// Without a handler the first other button is reported as enabled, UIKit's default.
				return true;
			}
			#endregion

			// Events
			#region DidPresent
			internal EventHandler<EventArgs> _DidPresentHandlers;

			public override void DidPresent(UIAlertView alertView)
			{
				if(_DidPresentHandlers != null)
				{
					_DidPresentHandlers(alertView, EventArgs.Empty);
				}
			}
			#endregion
			#region WillPresent
			internal EventHandler<EventArgs> _WillPresentHandlers;

			public override void WillPresent(UIAlertView alertView)
			{
				if(_WillPresentHandlers != null)
				{
					_WillPresentHandlers(alertView, EventArgs.Empty);
				}
			}
			#endregion
		}
		#endregion
		#region ClickedButtonAtIndex
		public event EventHandler<ClickedButtonAtIndexEventArgs> ClickedButtonAtIndex
		{
			add
			{
				// Create the private delegate once, then make sure it is the native delegate
				// before storing the handler. Adding the handler without installing it would leave
				// it unreachable from native calls.
				if(_Delegate == null)
				{
					_Delegate = new _UIAlertViewDelegate();
				}
				// If user code assigned another delegate to Delegate, subscribing to any event
				// replaces it with the private one.
				if(Delegate != _Delegate)
				{
					Delegate = _Delegate;
				}
				// Multicast add: subscribing the same handler twice makes it run twice per click.
				_Delegate._ClickedButtonAtIndexHandlers += value;
			}
			remove
			{
				// Removing before any add finds _Delegate null and does nothing.
				if(_Delegate != null)
				{
					_Delegate._ClickedButtonAtIndexHandlers -= value;
				}
			}
		}
		#endregion
		#region DidDismissWithButtonIndex
		public event EventHandler<DidDismissWithButtonIndexEventArgs> DidDismissWithButtonIndex
		{
			add
			{
				// Same install sequence as ClickedButtonAtIndex, for the did-dismiss callback.
				if(_Delegate == null)
				{
					_Delegate = new _UIAlertViewDelegate();
				}
				if(Delegate != _Delegate)
				{
					Delegate = _Delegate;
				}
				_Delegate._DidDismissWithButtonIndexHandlers += value;
			}
			remove
			{
				if(_Delegate != null)
				{
					_Delegate._DidDismissWithButtonIndexHandlers -= value;
				}
			}
		}
		#endregion
		#region WillDismissWithButtonIndex
		public event EventHandler<WillDismissWithButtonIndexEventArgs> WillDismissWithButtonIndex
		{
			add
			{
				// Same install sequence as ClickedButtonAtIndex, for the will-dismiss callback.
				if(_Delegate == null)
				{
					_Delegate = new _UIAlertViewDelegate();
				}
				if(Delegate != _Delegate)
				{
					Delegate = _Delegate;
				}
				_Delegate._WillDismissWithButtonIndexHandlers += value;
			}
			remove
			{
				if(_Delegate != null)
				{
					_Delegate._WillDismissWithButtonIndexHandlers -= value;
				}
			}
		}
		#endregion
		#region Cancel
		public event EventHandler<EventArgs> Cancel
		{
			add
			{
				// Same install sequence as ClickedButtonAtIndex, for the cancel callback.
				if(_Delegate == null)
				{
					_Delegate = new _UIAlertViewDelegate();
				}
				if(Delegate != _Delegate)
				{
					Delegate = _Delegate;
				}
				_Delegate._CancelHandlers += value;
			}
			remove
			{
				if(_Delegate != null)
				{
					_Delegate._CancelHandlers -= value;
				}
			}
		}
		#endregion

		// Properties
		#region shouldEnableFirstOtherButton
		public Func<UIAlertView, bool> shouldEnableFirstOtherButtonHandler
		{
			get
			{
				// Reading never creates the private delegate; it returns null until a handler has
				// been set.
				return _Delegate != null ? _Delegate._ShouldEnableFirstOtherButtonHandler : null;
			}
			set
			{
				// Same setup as the event accessors; setting null keeps the private delegate
				// installed and reverts to the default true.
				if(_Delegate == null)
				{
					_Delegate = new _UIAlertViewDelegate();
				}
				if(Delegate != _Delegate)
				{
					Delegate = _Delegate;
				}
				// Plain assignment, not multicast: a new handler replaces the previous one.
				_Delegate._ShouldEnableFirstOtherButtonHandler = value;
			}
		}
		#endregion

		// Events
		#region DidPresent
		public event EventHandler<EventArgs> DidPresent
		{
			add
			{
				// Same install sequence as ClickedButtonAtIndex, for the did-present callback.
				if(_Delegate == null)
				{
					_Delegate = new _UIAlertViewDelegate();
				}
				if(Delegate != _Delegate)
				{
					Delegate = _Delegate;
				}
				_Delegate._DidPresentHandlers += value;
			}
			remove
			{
				if(_Delegate != null)
				{
					_Delegate._DidPresentHandlers -= value;
				}
			}
		}
		#endregion
		#region WillPresent
		public event EventHandler<EventArgs> WillPresent
		{
			add
			{
				// Same install sequence as ClickedButtonAtIndex, for the will-present callback.
				if(_Delegate == null)
				{
					_Delegate = new _UIAlertViewDelegate();
				}
				if(Delegate != _Delegate)
				{
					Delegate = _Delegate;
				}
				_Delegate._WillPresentHandlers += value;
			}
			remove
			{
				if(_Delegate != null)
				{
					_Delegate._WillPresentHandlers -= value;
				}
			}
		}
		#endregion

		#endregion
	}
}
