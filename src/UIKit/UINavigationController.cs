/*
 * Exposes a native UINavigationController to managed code, where each wrapper instance stands for
 * one native object named by its Uuid string. Every property and method passes that Uuid to an
 * imported __Internal function. A view controller going in is sent as its Uuid, or "" when null.
 * One coming back as a Uuid string becomes a UIViewController through _ObjectCache._Create, and
 * arrays cross the boundary in both directions through _Serializer. Members act on whichever
 * native object the Uuid names, which the parameterless constructor creates and the
 * helper-and-uuid constructor adopts.
 */
using System.Runtime.InteropServices;

using TELREVIK.Utils;

using TELREVIK.iOS.Native.Internals;
using TELREVIK.iOS.Native.Foundation;

namespace TELREVIK.iOS.Native.UIKit
{
  // NOTE: This class has been auto generated based on <https://developer.apple.com/library/prerelease/ios/documentation/UIKit/Reference/UINavigationController_Class/index.html>
  public class UINavigationController : UIViewController 
  {
    
    // NOTE: Native Imports /////////////////////////////////////////////////
    [DllImport("__Internal", EntryPoint = "UP_UINavigationController_get_topViewController")]
    protected extern static string UP_UINavigationController_get_topViewController(string objUuid);
    /// <summary>
    /// Each import takes the receiver's Uuid as its first argument, and every object or array
    /// result comes back as a string that the wrappers below decode.
    /// </summary>
    [DllImport("__Internal", EntryPoint = "UP_UINavigationController_get_viewControllers")]
    protected extern static string UP_UINavigationController_get_viewControllers(string objUuid);
    [DllImport("__Internal", EntryPoint = "UP_UINavigationController_set_viewControllers")]
    protected extern static void UP_UINavigationController_set_viewControllers(string objUuid, string value);
    [DllImport("__Internal", EntryPoint = "UP_UINavigationController_get_visibleViewController")]
    protected extern static string UP_UINavigationController_get_visibleViewController(string objUuid);
    [DllImport("__Internal", EntryPoint = "UP_UINavigationController_popToRootViewControllerAnimated_")]
    protected extern static string UP_UINavigationController_popToRootViewControllerAnimated_(string objUuid, bool animated);
    [DllImport("__Internal", EntryPoint = "UP_UINavigationController_popToViewController_animated_")]
    protected extern static string UP_UINavigationController_popToViewController_animated_(string objUuid, string viewController, bool animated);
    [DllImport("__Internal", EntryPoint = "UP_UINavigationController_popViewControllerAnimated_")]
    protected extern static string UP_UINavigationController_popViewControllerAnimated_(string objUuid, bool animated);
    [DllImport("__Internal", EntryPoint = "UP_UINavigationController_pushViewController_animated_")]
    protected extern static void UP_UINavigationController_pushViewController_animated_(string objUuid, string viewController, bool animated);
    [DllImport("__Internal", EntryPoint = "UP_UINavigationController_setViewControllers_animated_")]
    protected extern static void UP_UINavigationController_setViewControllers_animated_(string objUuid, string viewControllers, bool animated);
    // NOTE: End Native Imports /////////////////////////////////////////////
    static UINavigationController()
    {
      // The condition only reads _CoreInit._initialized, so the runtime runs _CoreInit's static
      // initialization before this type's static setup finishes; the branch itself has no body.
      if (_CoreInit._initialized)
      {
      }
    }

    #region "Constructors"
    /// <summary>
    /// Runs only the base constructor and binds no native object here, which leaves binding to a
    /// derived class or a later _Init call.
    /// </summary>
    public UINavigationController(_IosBaseClass._NewHelper helper) : base(helper)
    {
    }
    
    /// <summary>
    /// Wraps an existing native object: _Init records the class name together with the Uuid it was
    /// given.
    /// </summary>
    public UINavigationController(_IosBaseClass._NewHelper helper, string uuid) : base(helper)
    {
      _Init("UINavigationController", uuid);
    }
    
    public UINavigationController() : base(_IosBaseClass._newHelper)
    {
      // Asks the native side to alloc and init a fresh UINavigationController and returns its Uuid
      // string.
      string objUuid = _IosBaseClass.UP_NSObject_alloc_init("UINavigationController");
      // A null or empty Uuid means no native object was created, so the instance is left unbound
      // with _uuid set to null.
      if (objUuid != null && objUuid.Length > 0)
      {
        _Init("UINavigationController", objUuid);
      }
      else
      {
        _uuid = null;
      }
    }
    #endregion
    //NOTE: End constructors
    
    //NOTE: Static Properties
    public static bool ClassExists {
      get {
        // Reports whether the native runtime knows this class, by checking that its instances
        // respond to the init selector.
        return InstancesRespondToSelector("init");
      }
    }
    
    //NOTE: Instance Properties
    #region "Instance methods and properties"
    // NOTE: UIViewController *topViewController
    public virtual UIViewController topViewController {
      get {
        var _UP_obj = UP_UINavigationController_get_topViewController(Uuid);
        // The native getter returns the top controller's Uuid, and the object cache maps it to a
        // UIViewController wrapper; the as cast gives null if the cache returns another type.
        return _ObjectCache._Create(typeof(UIViewController), _UP_obj) as UIViewController;
      }
    }
    
    // NOTE: NSArray *viewControllers
    public virtual object[] viewControllers {
      get {
        var _UP_obj = UP_UINavigationController_get_viewControllers(Uuid);
        // The native side returns the whole stack as one serialized string, which _Serializer
        // turns back into an object array, or null if the result is not an array.
        return _Serializer._Deserialize(_UP_obj) as object[];
      }
      set {
        // The array is serialized in full, so the native stack is replaced in one call rather than
        // edited element by element.
        UP_UINavigationController_set_viewControllers(Uuid, _Serializer._Serialize(value));
      }
    }
    
    // NOTE: UIViewController *visibleViewController
    public virtual UIViewController visibleViewController {
      get {
        var _UP_obj = UP_UINavigationController_get_visibleViewController(Uuid);
        return _ObjectCache._Create(typeof(UIViewController), _UP_obj) as UIViewController;
      }
    }
    #endregion
    //NOTE: End Instance Properties
    
    //NOTE: Static Methods
    public static bool InstancesRespondToSelector(string selectorName) {
      // Asks the native runtime about the class named "UINavigationController", not about this
      // instance, so the answer is the same for every object of this type.
      return NSObject.UP_NSObject_instancesRespondToSelector("UINavigationController", selectorName);
    }
    
    //NOTE: Instance Methods
    public virtual object[] PopToRootViewController(bool animated)
    {
      // The native call returns the controllers it popped as one serialized array, which is
      // decoded here.
      var _UP_result = UP_UINavigationController_popToRootViewControllerAnimated_(Uuid, animated);
      return _Serializer._Deserialize(_UP_result) as object[];
    }
    
    public virtual object[] PopToViewController(UIViewController viewController, bool animated)
    {
      // A null target is sent as the empty string, and the popped controllers come back
      // serialized, as in PopToRootViewController.
      var _UP_result = UP_UINavigationController_popToViewController_animated_(Uuid, viewController != null ? viewController.Uuid : "", animated);
      return _Serializer._Deserialize(_UP_result) as object[];
    }
    
    public virtual UIViewController PopViewController(bool animated)
    {
      var _UP_result = UP_UINavigationController_popViewControllerAnimated_(Uuid, animated);
      // The popped controller's Uuid is mapped through the object cache in the same way the
      // topViewController getter does it.
      return _ObjectCache._Create(typeof(UIViewController), _UP_result) as UIViewController;
    }
    
    public virtual void PushViewController(UIViewController viewController, bool animated)
    {
      // Only the pushed controller's Uuid crosses to native code, with "" standing for null.
      UP_UINavigationController_pushViewController_animated_(Uuid, viewController != null ? viewController.Uuid : "", animated);
    }
    
    public virtual void SetViewControllers(object[] viewControllers, bool animated)
    {
      // Works like the viewControllers setter but also passes the animated flag to the native
      // call.
      UP_UINavigationController_setViewControllers_animated_(Uuid, _Serializer._Serialize(viewControllers), animated);
    }
    
    //NOTE: End Instance Methods
  } // NOTE: End of UINavigationController
  
} // NOTE: End of TELREVIK.iOS.Native.UIKit
