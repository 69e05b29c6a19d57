using System;
using System.Runtime.InteropServices;

using TELREVIK.iOS.Native.Internals;

namespace TELREVIK.iOS.Native.UIKit
{
    /// <summary>
    /// Provides the infrastructure for managing the view hierarchy of an app’s user interface, handling interactions with onscreen views, and responding to major changes to the containing environment.
    /// UIViewController and its related classes make up the view controller technology of UIKit. You use this technology to manage view hierarchies in your app, respond to changes to those views, and transition between different view controllers. The types of custom view controllers supported by UIKit are:
    /// Content view controllers—A content view controller is an instance of UIViewController or one of its subclasses. You use content view controllers to present the actual content of your app and manage the behavior of the corresponding views.
    /// Container view controllers—A container view controller is one that displays its content in an area managed by one of its content view controllers. UIKit provides many useful container view controller classes—such as navigation, tab bar, and split view controllers—that you can use as is. You are also free to define new container view controller classes or subclass system containers to further customize the standard behaviors.
    /// Most view controllers you create are subclasses of UIViewController, which provides core functionality that is important for managing content onscreen and on participating appropriately in the high-level flow of your app’s execution. Important responsibilities of a view controller include the following:
    /// Managing the views that make up your app’s user interface
    /// Loading and unloading your views based on system conditions
    /// Coordinating with other objects—including other view controllers—in your app
    /// Rotating views in response to device rotation
    /// Adapting your interface to a changing amount of available space
    /// Accessing the root view controller for presentations, location heading services, and other system services
    /// To learn more about the view controller technology of UIKit, see View Controller Programming Guide for iOS.
    /// </summary>
    public class UIViewController : UIResponder
    {
        #region Constructors
        /// <summary>
        /// Reading _CoreInit._initialized makes the runtime run the type initialization of
        /// _CoreInit before any member of this class is used. The empty body is intended: only the
        /// field access matters, so removing the check would drop that ordering guarantee.
        /// </summary>
        static UIViewController()
        {
            if (_CoreInit._initialized)
            {
            }
        }

        /// <summary>
        /// Builds the managed wrapper without creating or binding a native object. Any code using
        /// this overload must bind a uuid itself before calling members that pass this.Uuid to
        /// native code.
        /// </summary>
        public UIViewController(_IosBaseClass._NewHelper helper) : base(helper)
        {
        }

        /// <summary>
        /// Wraps a native object that already exists and is identified by uuid. No new native
        /// instance is allocated, so the caller decides which native object this wrapper stands
        /// for.
        /// </summary>
        public UIViewController(_IosBaseClass._NewHelper helper, string uuid) : base(helper)
        {
            _Init("UIViewController", uuid);
        }

        /// <summary>
        /// Creates a native iOS UIViewController object.
        /// </summary>
        // [init, NS_DESIGNATED_INITIALIZER]
        public UIViewController() : base(_IosBaseClass._newHelper)
        {
            // The native side allocates and initializes the object and returns its uuid string.
            // Every later call on this wrapper finds the native instance through that string.
            var uuid = _IosBaseClass.UP_NSObject_alloc_init("UIViewController");
            // A null or empty uuid means native allocation did not produce an object. In that case
            // _Init is skipped, so the wrapper is never registered under an empty identifier.
            if (uuid != null && uuid.Length > 0)
            {
                _Init("UIViewController", uuid);
            }
            else
            {
                // Leaves the wrapper unbound when allocation fails. Callers can check for this
                // instead of the constructor throwing.
                _uuid = null;
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Returns whether or not this class exists.
        /// </summary>
        public static bool ClassExists
        {
            get
            {
                // Probes for the "init" selector at run time, so the answer depends on the iOS
                // version the app runs on, not on the build.
                return InstancesRespondToSelector("init");
            }
        }

        /// <summary>
        /// The child view controllers of this view controller.
        /// </summary>
        public virtual object[] childViewControllers
        {
            get
            {
                // The native side returns a serialized string. If that string does not deserialize
                // to an object array, the "as" cast yields null instead of throwing, so callers
                // must handle null as well as an empty array.
                return _Serializer._Deserialize(UP_UIViewController_get_childViewControllers(this.Uuid)) as object[];
            }
        }

        /// <summary>
        /// If the view controller descends from a UINavigationController, this property returns it.
        /// </summary>
        public virtual UINavigationController navigationController
        {
            get
            {
                // The native getter returns the uuid of the related controller, or an empty or
                // null value when there is none.
                string uuid = UP_UIViewController_get_navigationController(this.Uuid);
                // _ObjectCache._Create maps the uuid to a wrapper of the requested type, so
                // repeated reads of the same native controller go through one lookup path. The
                // "as" cast turns a type mismatch into null.
                return _ObjectCache._Create(typeof(UINavigationController), uuid) as UINavigationController;
            }
        }

        /// <summary>
        /// The parent view controller.
        /// </summary>
        public virtual UIViewController parentViewController
        {
            get
            {
                // Same uuid-to-wrapper lookup as navigationController, but typed as the base
                // UIViewController, so a parent of a more specific native class still comes back
                // as a UIViewController wrapper.
                string uuid = UP_UIViewController_get_parentViewController(this.Uuid);
                return _ObjectCache._Create(typeof(UIViewController), uuid) as UIViewController;
            }
        }

        /// <summary>
        /// A view controller can present other view controllers modally. If that view controller is itself presenting another, this property gets a reference to the last view controller in the chain, which is the one that is currently allowed to interact with the user.
        /// A view controller can present other view controllers modally. Use this property to determine whether a view controller is currently presenting another view controller modally. If this property contains a valid view controller, the specified view controller is presenting another view controller. Use the presentingViewController property to go the other way and get the view controller that presented you.
        /// </summary>
        public virtual UIViewController presentedViewController
        {
            get
            {
                // Looks up the controller this one is presenting. It is typed as the base class
                // for the same reason as parentViewController.
                string uuid = UP_UIViewController_get_presentedViewController(this.Uuid);
                return _ObjectCache._Create(typeof(UIViewController), uuid) as UIViewController;
            }
        }

        /// <summary>
        /// The view controller from which the current view controller was presented modally.
        /// This property corresponds to the modalPresentingViewController property in iOS 4.2 and earlier.
        /// </summary>
        public virtual UIViewController presentingViewController
        {
            get
            {
                // The inverse of presentedViewController: it resolves the controller that
                // presented this one.
                string uuid = UP_UIViewController_get_presentingViewController(this.Uuid);
                return _ObjectCache._Create(typeof(UIViewController), uuid) as UIViewController;
            }
        }

        /// <summary>
        /// Controller’s title.
        /// </summary>
        public virtual string title
        {
            get
            {
                // The title string is passed straight through with no caching, so every read
                // crosses into native code.
                return UP_UIViewController_get_title(this.Uuid);
            }

            set
            {
                // A null value is passed through unchanged; the native side decides how to treat
                // it.
                UP_UIViewController_set_title(this.Uuid, value);
            }
        }

        /// <summary>
        /// Returns or sets the view controller's view.
        /// </summary>
        public virtual UIView view
        {
            get
            {
                // Reading this property goes through the native getter each time, so it may cause
                // the native view to be created. Use IsViewLoaded to check without that side
                // effect.
                string uuid = UP_UIViewController_get_view(this.Uuid);
                return _ObjectCache._Create(typeof(UIView), uuid) as UIView;
            }

            set
            {
                // A null view is sent as an empty uuid string. That is the convention these
                // bindings use for a missing object reference.
                UP_UIViewController_set_view(this.Uuid, (value != null ? value.Uuid : ""));
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Answers whether instances of this class respond to a given selector.
        /// </summary>
        /// <param name="selectorName">name of possibly iOS selector name.</param>
        /// <returns>true if instance responds, false otherwise.</returns>
        public static bool InstancesRespondToSelector(string selectorName)
        {
            // The native class name is hardcoded, so subclasses inherit a probe against
            // UIViewController rather than against their own class.
            return TELREVIK.iOS.Native.Foundation.NSObject.UP_NSObject_instancesRespondToSelector("UIViewController", selectorName);
        }

        /// <summary>
        /// Adds a view controller as a child of this view controller.
        /// </summary>
        /// <param name="childController">Controller being added as a child.</param>
        // - (void)addChildViewController:(UIViewController *)childController
        public virtual void AddChildViewController(UIViewController childController)
        {
            // A null child is sent as an empty uuid, following the same convention as the view
            // setter.
            UP_UIViewController_addChildViewController_(this.Uuid, (childController != null ? childController.Uuid : ""));
        }

        /// <summary>
        /// Dismisses the view controller that was presented modally by the view controller.
        /// </summary>
        /// <param name="flag">Pass YES to animate the transition.</param>
        /// <param name="completion">
        /// <para>The block to execute after the dismissal is finished. This block has no return value and takes no parameters. You may specify nil for this parameter.</para>
        /// </param>
        // - (void)dismissViewControllerAnimated:(BOOL)flag completion:(void (^)(void))completion
        public virtual void DismissViewController(bool flag, Action completion)
        {
            // The completion is registered in _CallbackCache, and the returned key crosses to
            // native code in its place. With no completion, an empty string tells native code
            // there is nothing to invoke.
            UP_UIViewController_dismissViewControllerAnimated_completion_(this.Uuid, flag, (completion != null ? _CallbackCache._Add(_dismissViewControllerAnimated_completion__completion_callback, completion, this) : ""));
        }

        /// <summary>
        /// Invoked when native code fires the stored key. The generic delegate is cast back to
        /// Action, and args are not used because the block takes no parameters.
        /// </summary>
        static object _dismissViewControllerAnimated_completion__completion_callback(Delegate _callbackGeneric, System.Collections.Generic.Dictionary<string, object> args)
        {
            // The callback is queued onto the main thread rather than run directly, so user code
            // can touch Unity objects that must only be used on that thread.
            TELREVIK.Core.CoreXT.RunOnMainThread((Action)delegate()
            {
                // The cast is checked because a delegate of another type stored under this key
                // would otherwise throw when invoked.
                var _callback = _callbackGeneric as Action;
                if (_callback != null)
                {
                    _callback();
                }
            });
            // Returns null because the native completion block has no return value.
            return null;
        }

        /// <summary>
        /// Every import binds to "__Internal", meaning the symbols are statically linked into the
        /// app binary, as an iOS build requires. Entry point names must match the native exports
        /// exactly.
        /// </summary>
        [DllImport("__Internal", EntryPoint = "UP_UIViewController_get_childViewControllers")]
        protected static extern string UP_UIViewController_get_childViewControllers(string objUuid);

        [DllImport("__Internal", EntryPoint = "UP_UIViewController_get_navigationController")]
        protected static extern string UP_UIViewController_get_navigationController(string objUuid);

        [DllImport("__Internal", EntryPoint = "UP_UIViewController_get_parentViewController")]
        protected static extern string UP_UIViewController_get_parentViewController(string objUuid);

        [DllImport("__Internal", EntryPoint = "UP_UIViewController_get_presentedViewController")]
        protected static extern string UP_UIViewController_get_presentedViewController(string objUuid);

        [DllImport("__Internal", EntryPoint = "UP_UIViewController_get_presentingViewController")]
        protected static extern string UP_UIViewController_get_presentingViewController(string objUuid);

        [DllImport("__Internal", EntryPoint = "UP_UIViewController_get_title")]
        protected static extern string UP_UIViewController_get_title(string objUuid);

        [DllImport("__Internal", EntryPoint = "UP_UIViewController_set_title")]
        protected static extern void UP_UIViewController_set_title(string objUuid, string value);

        [DllImport("__Internal", EntryPoint = "UP_UIViewController_get_view")]
        protected static extern string UP_UIViewController_get_view(string objUuid);

        [DllImport("__Internal", EntryPoint = "UP_UIViewController_set_view")]
        protected static extern void UP_UIViewController_set_view(string objUuid, string value);

        [DllImport("__Internal", EntryPoint = "UP_UIViewController_addChildViewController_")]
        protected static extern void UP_UIViewController_addChildViewController_(string objUuid, string childController);

        [DllImport("__Internal", EntryPoint = "UP_UIViewController_dismissViewControllerAnimated_completion_")]
        protected static extern void UP_UIViewController_dismissViewControllerAnimated_completion_(string objUuid, bool flag, string completion);

        /// <summary>
        /// Asks whether the view controller's view is loaded into memory.
        /// You can use this method to detect whether the view exists without causing the system to load it. Thus, always use the isViewLoaded method to check whether the view currently exists before accessing its value through the view property. Never access the view property directly if you only need to know whether the value currently exists.
        /// </summary>
        /// <returns>'YES' if the view controller's view is loaded into memory or 'NO' otherwise.</returns>
        // - (BOOL)isViewLoaded
        public virtual bool IsViewLoaded()
        {
            // Asks native code directly, so checking whether the view exists never causes it to be
            // created.
            return UP_UIViewController_isViewLoaded(this.Uuid);
        }

        [DllImport("__Internal", EntryPoint = "UP_UIViewController_isViewLoaded")]
        protected static extern bool UP_UIViewController_isViewLoaded(string objUuid);

        /// <summary>
        /// Presents a view controller modally.
        /// The view controller specified by the viewControllerToPresent parameter is presented modally. In iOS 5 and later, the presented view controller is also provided with the view-controller hierarchy information of the presenting view controller.
        /// In iOS 5 and later, if you are using a normal modal presentation style, the view you access in the presented view controller is generally resized appropriately for the remaining visible content area of the screen, that is, the screen area not covered by the presenting view controllers. For example, the content area of a UINavigationController does not cover the area covered by the status bar, navigation bar, toolbar, or tab bar, so a view controller in that content area is resized correctly if it is presented modally while in that content area. Including the current view controller in the modal presentation also allows it to participate in the presentation.
        /// In iOS 4 and earlier, if you are using a normal modal presentation style, the presented view controller’s onscreen view is resized to fit the screen without taking into account any already visible content, so that content may be obscured by the presented view controller. Also, overlay presentation styles are not available in iOS 4.
        /// </summary>
        /// <param name="viewControllerToPresent">The view controller to display over the current view controller’s content.</param>
        /// <param name="flag">Pass YES to animate the presentation; otherwise, pass NO.</param>
        /// <param name="completion">The block to execute after the presentation finishes. This block has no return value and takes no parameters. You may specify nil for this parameter.</param>
        // - (void)presentViewController:(UIViewController *)viewControllerToPresent animated:(BOOL)flag completion:(void (^)(void))completion
        public virtual void PresentViewController(UIViewController viewControllerToPresent, bool flag, Action completion)
        {
            // Follows the same conventions as DismissViewController: a null target is sent as an
            // empty uuid, and a null completion as an empty callback key.
            UP_UIViewController_presentViewController_animated_completion_(this.Uuid, (viewControllerToPresent != null ? viewControllerToPresent.Uuid : ""), flag, (completion != null ? _CallbackCache._Add(_presentViewController_animated_completion__completion_callback, completion, this) : ""));
        }

        /// <summary>
        /// Like the dismiss callback, this hops to the main thread before invoking user code and
        /// ignores the args dictionary.
        /// </summary>
        static object _presentViewController_animated_completion__completion_callback(Delegate _callbackGeneric, System.Collections.Generic.Dictionary<string, object> args)
        {
            TELREVIK.Core.CoreXT.RunOnMainThread((Action)delegate()
            {
                var _callback = _callbackGeneric as Action;
                if (_callback != null)
                {
                    _callback();
                }
            });
            return null;
        }

        [DllImport("__Internal", EntryPoint = "UP_UIViewController_presentViewController_animated_completion_")]
        protected static extern void UP_UIViewController_presentViewController_animated_completion_(string objUuid, string viewControllerToPresent, bool flag, string completion);

        /// <summary>
        /// Remove the receiver child view controller from its parent.
        /// You must call this method yourself when you want to remove a child view controller from its parent. This method also calls the didMoveToParentViewController: method of the child view controller after removing it from its parent.
        /// Parent view controllers call this method automatically when they remove a child view controller that was added using the addChildViewController: method.
        /// </summary>
        // - (void)removeFromParentViewController
        public virtual void RemoveFromParentViewController()
        {
            // Needs no argument because the native side already knows this controller's parent.
            UP_UIViewController_removeFromParentViewController(this.Uuid);
        }

        [DllImport("__Internal", EntryPoint = "UP_UIViewController_removeFromParentViewController")]
        protected static extern void UP_UIViewController_removeFromParentViewController(string objUuid);
        #endregion
    }
}
