/*
 * Wraps the native UIDevice object for managed code. Every instance holds a string Uuid that names
 * a native object, and each property or method passes that Uuid to a statically linked native
 * function, then returns or converts the result. Objects that come back from native code as Uuid
 * strings, such as the current device or its vendor identifier, are turned into managed wrappers
 * through _ObjectCache._Create. The events hold no delegates themselves. Their add and remove
 * accessors register and unregister the handler with the default NSNotificationCenter under one of
 * the four notification names, using this instance or null as the sender.
 */
using TELREVIK.iOS.Native.Internals;
using System;

namespace TELREVIK.iOS.Native.UIKit
{
  public class UIDevice : TELREVIK.iOS.Native.Foundation.NSObject
  {
    /// <summary>
    /// These names are the notification keys for the matching events below. The same strings serve
    /// both the per-instance and the AllInstances subscriptions, so changing one changes what both
    /// listen for.
    /// </summary>
    public const string UIDeviceBatteryLevelDidChangeNotification = "UIDeviceBatteryLevelDidChangeNotification";
    public const string UIDeviceBatteryStateDidChangeNotification = "UIDeviceBatteryStateDidChangeNotification";
    public const string UIDeviceOrientationDidChangeNotification = "UIDeviceOrientationDidChangeNotification";
    public const string UIDeviceProximityStateDidChangeNotification = "UIDeviceProximityStateDidChangeNotification";

    /// <summary>
    /// Every native entry point is resolved from __Internal, meaning code linked into the app
    /// binary itself. Each instance-level function takes the object's Uuid as its first argument,
    /// while currentDevice takes none.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIDevice_currentDevice")]
    protected static extern string UP_UIDevice_currentDevice();
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIDevice_get_batteryLevel")]
    protected static extern float UP_UIDevice_get_batteryLevel(string objUuid);
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIDevice_get_batteryMonitoringEnabled")]
    protected static extern bool UP_UIDevice_get_batteryMonitoringEnabled(string objUuid);
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIDevice_set_batteryMonitoringEnabled")]
    protected static extern void UP_UIDevice_set_batteryMonitoringEnabled(string objUuid, bool value);
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIDevice_get_batteryState")]
    protected static extern int UP_UIDevice_get_batteryState(string objUuid);
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIDevice_get_generatesDeviceOrientationNotifications")]
    protected static extern bool UP_UIDevice_get_generatesDeviceOrientationNotifications(string objUuid);
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIDevice_get_identifierForVendor")]
    protected static extern string UP_UIDevice_get_identifierForVendor(string objUuid);
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIDevice_get_localizedModel")]
    protected static extern string UP_UIDevice_get_localizedModel(string objUuid);
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIDevice_get_model")]
    protected static extern string UP_UIDevice_get_model(string objUuid);
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIDevice_get_multitaskingSupported")]
    protected static extern bool UP_UIDevice_get_multitaskingSupported(string objUuid);
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIDevice_get_name")]
    protected static extern string UP_UIDevice_get_name(string objUuid);
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIDevice_get_orientation")]
    protected static extern int UP_UIDevice_get_orientation(string objUuid);
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIDevice_get_proximityMonitoringEnabled")]
    protected static extern bool UP_UIDevice_get_proximityMonitoringEnabled(string objUuid);
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIDevice_set_proximityMonitoringEnabled")]
    protected static extern void UP_UIDevice_set_proximityMonitoringEnabled(string objUuid, bool value);
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIDevice_get_proximityState")]
    protected static extern bool UP_UIDevice_get_proximityState(string objUuid);
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIDevice_get_systemName")]
    protected static extern string UP_UIDevice_get_systemName(string objUuid);
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIDevice_get_systemVersion")]
    protected static extern string UP_UIDevice_get_systemVersion(string objUuid);
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIDevice_get_userInterfaceIdiom")]
    protected static extern int UP_UIDevice_get_userInterfaceIdiom(string objUuid);
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIDevice_beginGeneratingDeviceOrientationNotifications")]
    protected static extern void UP_UIDevice_beginGeneratingDeviceOrientationNotifications(string objUuid);
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIDevice_endGeneratingDeviceOrientationNotifications")]
    protected static extern void UP_UIDevice_endGeneratingDeviceOrientationNotifications(string objUuid);
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIDevice_playInputClick")]
    protected static extern void UP_UIDevice_playInputClick(string objUuid);
  
    /// <summary>
    /// Subscribes through NSNotificationCenter rather than a delegate field. Add forwards the
    /// handler with this instance as the sender, and remove passes the same name, sender and
    /// handler so the center can match the registration that add made.
    /// </summary>
    public event System.EventHandler<TELREVIK.iOS.Native.Foundation.NSNotificationEventArgs> BatteryLevelDidChange {
      add {
        TELREVIK.iOS.Native.Foundation.NSNotificationCenter.DefaultCenter().AddObserver(TELREVIK.iOS.Native.UIKit.UIDevice.UIDeviceBatteryLevelDidChangeNotification, this, value);
      }
      remove {
        TELREVIK.iOS.Native.Foundation.NSNotificationCenter.DefaultCenter().RemoveObserver(TELREVIK.iOS.Native.UIKit.UIDevice.UIDeviceBatteryLevelDidChangeNotification, this, value);
      }
    }
  
    public event System.EventHandler<TELREVIK.iOS.Native.Foundation.NSNotificationEventArgs> BatteryStateDidChange {
      add {
        TELREVIK.iOS.Native.Foundation.NSNotificationCenter.DefaultCenter().AddObserver(TELREVIK.iOS.Native.UIKit.UIDevice.UIDeviceBatteryStateDidChangeNotification, this, value);
      }
      remove {
        TELREVIK.iOS.Native.Foundation.NSNotificationCenter.DefaultCenter().RemoveObserver(TELREVIK.iOS.Native.UIKit.UIDevice.UIDeviceBatteryStateDidChangeNotification, this, value);
      }
    }
  
    public event System.EventHandler<TELREVIK.iOS.Native.Foundation.NSNotificationEventArgs> OrientationDidChange {
      add {
        TELREVIK.iOS.Native.Foundation.NSNotificationCenter.DefaultCenter().AddObserver(TELREVIK.iOS.Native.UIKit.UIDevice.UIDeviceOrientationDidChangeNotification, this, value);
      }
      remove {
        TELREVIK.iOS.Native.Foundation.NSNotificationCenter.DefaultCenter().RemoveObserver(TELREVIK.iOS.Native.UIKit.UIDevice.UIDeviceOrientationDidChangeNotification, this, value);
      }
    }
  
    public event System.EventHandler<TELREVIK.iOS.Native.Foundation.NSNotificationEventArgs> ProximityStateDidChange {
      add {
        TELREVIK.iOS.Native.Foundation.NSNotificationCenter.DefaultCenter().AddObserver(TELREVIK.iOS.Native.UIKit.UIDevice.UIDeviceProximityStateDidChangeNotification, this, value);
      }
      remove {
        TELREVIK.iOS.Native.Foundation.NSNotificationCenter.DefaultCenter().RemoveObserver(TELREVIK.iOS.Native.UIKit.UIDevice.UIDeviceProximityStateDidChangeNotification, this, value);
      }
    }
  
    /// <summary>
    /// Registers with a null notification name instead of one of the four constants, so the
    /// subscription is keyed only by this sender and the handler.
    /// </summary>
    public event System.EventHandler<TELREVIK.iOS.Native.Foundation.NSNotificationEventArgs> AllNotifications {
      add {
        TELREVIK.iOS.Native.Foundation.NSNotificationCenter.DefaultCenter().AddObserver((string) null, this, value);
      }
      remove {
        TELREVIK.iOS.Native.Foundation.NSNotificationCenter.DefaultCenter().RemoveObserver((string) null, this, value);
      }
    }
  
    /// <summary>
    /// Static counterparts of the instance events. Each passes a null sender instead of a UIDevice,
    /// so the registration is not bound to one wrapper object, and add and remove both use that
    /// null sender so they match.
    /// </summary>
    public static class AllInstances {
      public static event System.EventHandler<TELREVIK.iOS.Native.Foundation.NSNotificationEventArgs> BatteryLevelDidChange {
        add {
          TELREVIK.iOS.Native.Foundation.NSNotificationCenter.DefaultCenter().AddObserver(TELREVIK.iOS.Native.UIKit.UIDevice.UIDeviceBatteryLevelDidChangeNotification, (TELREVIK.iOS.Native.Foundation.NSObject) null, value);
        }
        remove {
          TELREVIK.iOS.Native.Foundation.NSNotificationCenter.DefaultCenter().RemoveObserver(TELREVIK.iOS.Native.UIKit.UIDevice.UIDeviceBatteryLevelDidChangeNotification, (TELREVIK.iOS.Native.Foundation.NSObject) null, value);
        }
      }
  
      public static event System.EventHandler<TELREVIK.iOS.Native.Foundation.NSNotificationEventArgs> BatteryStateDidChange {
        add {
          TELREVIK.iOS.Native.Foundation.NSNotificationCenter.DefaultCenter().AddObserver(TELREVIK.iOS.Native.UIKit.UIDevice.UIDeviceBatteryStateDidChangeNotification, (TELREVIK.iOS.Native.Foundation.NSObject) null, value);
        }
        remove {
          TELREVIK.iOS.Native.Foundation.NSNotificationCenter.DefaultCenter().RemoveObserver(TELREVIK.iOS.Native.UIKit.UIDevice.UIDeviceBatteryStateDidChangeNotification, (TELREVIK.iOS.Native.Foundation.NSObject) null, value);
        }
      }
  
      public static event System.EventHandler<TELREVIK.iOS.Native.Foundation.NSNotificationEventArgs> OrientationDidChange {
        add {
          TELREVIK.iOS.Native.Foundation.NSNotificationCenter.DefaultCenter().AddObserver(TELREVIK.iOS.Native.UIKit.UIDevice.UIDeviceOrientationDidChangeNotification, (TELREVIK.iOS.Native.Foundation.NSObject) null, value);
        }
        remove {
          TELREVIK.iOS.Native.Foundation.NSNotificationCenter.DefaultCenter().RemoveObserver(TELREVIK.iOS.Native.UIKit.UIDevice.UIDeviceOrientationDidChangeNotification, (TELREVIK.iOS.Native.Foundation.NSObject) null, value);
        }
      }
  
      public static event System.EventHandler<TELREVIK.iOS.Native.Foundation.NSNotificationEventArgs> ProximityStateDidChange {
        add {
          TELREVIK.iOS.Native.Foundation.NSNotificationCenter.DefaultCenter().AddObserver(TELREVIK.iOS.Native.UIKit.UIDevice.UIDeviceProximityStateDidChangeNotification, (TELREVIK.iOS.Native.Foundation.NSObject) null, value);
        }
        remove {
          TELREVIK.iOS.Native.Foundation.NSNotificationCenter.DefaultCenter().RemoveObserver(TELREVIK.iOS.Native.UIKit.UIDevice.UIDeviceProximityStateDidChangeNotification, (TELREVIK.iOS.Native.Foundation.NSObject) null, value);
        }
      }
    }
  
    /// <summary>
    /// The empty if only reads _CoreInit._initialized, which forces _CoreInit's static
    /// initialization to run before any UIDevice member is used.
    /// </summary>
    static UIDevice() {
      if (_CoreInit._initialized) {
      }
    }
    /// <summary>
    /// Creates a wrapper without binding it to any native object; the helper argument selects this
    /// path instead of the allocating parameterless constructor.
    /// </summary>
    public UIDevice(TELREVIK.iOS.Native.Internals._IosBaseClass._NewHelper helper) : base(helper) {
    }
    /// <summary>
    /// Binds the new wrapper to an existing native object identified by uuid, registered under the
    /// class name UIDevice.
    /// </summary>
    public UIDevice(TELREVIK.iOS.Native.Internals._IosBaseClass._NewHelper helper, string uuid) : base(helper) {
      _Init ("UIDevice", uuid);
    }
  
    public UIDevice() : base(TELREVIK.iOS.Native.Internals._IosBaseClass._newHelper) {
      // Asks native code to alloc and init a new UIDevice and returns its Uuid.
      string uuid = TELREVIK.iOS.Native.Internals._IosBaseClass.UP_NSObject_alloc_init ("UIDevice");
      // A null or empty Uuid is treated as no native object: _Init is skipped and _uuid is left
      // null, so later native calls from this wrapper receive that null.
      if (uuid != null && uuid.Length > 0) {
        _Init("UIDevice", uuid);
      } else {
        _uuid = null;
      }
    }
    /// <summary>
    /// Reports whether UIDevice instances respond to init, using InstancesRespondToSelector below.
    /// </summary>
    public static bool ClassExists {
      get {
        return InstancesRespondToSelector("init");
      }
    }
    
    /// <summary>
    /// Read fresh from native code on every access; nothing is cached on the managed side.
    /// </summary>
    public virtual float batteryLevel {
      get {
        return UP_UIDevice_get_batteryLevel(Uuid);
      }
    }
    
    /// <summary>
    /// The setter goes straight to native code, so a read after a write returns whatever the native
    /// side now reports, not a stored managed value.
    /// </summary>
    public virtual bool batteryMonitoringEnabled {
      get {
        return UP_UIDevice_get_batteryMonitoringEnabled(Uuid);
      }
      set {
        UP_UIDevice_set_batteryMonitoringEnabled(Uuid, value);
      }
    }
    
    /// <summary>
    /// The native side returns a plain int that is cast to UIDeviceBatteryState without a range
    /// check. A value with no named member still casts and comes back as an unnamed enum value.
    /// </summary>
    public virtual TELREVIK.iOS.Native.UIKit.UIDeviceBatteryState batteryState {
      get {
        return (TELREVIK.iOS.Native.UIKit.UIDeviceBatteryState) UP_UIDevice_get_batteryState(Uuid);
      }
    }
    
    public virtual bool generatesDeviceOrientationNotifications {
      get {
        return UP_UIDevice_get_generatesDeviceOrientationNotifications(Uuid);
      }
    }
    
    /// <summary>
    /// The native call returns a Uuid string for an NSUUID object, which _ObjectCache._Create
    /// wraps. The as cast yields null if the created object is not an NSUUID.
    /// </summary>
    public virtual TELREVIK.iOS.Native.Foundation.NSUUID identifierForVendor {
      get {
        string result = UP_UIDevice_get_identifierForVendor(Uuid);
        return TELREVIK.iOS.Native.Internals._ObjectCache._Create(typeof (TELREVIK.iOS.Native.Foundation.NSUUID), result) as TELREVIK.iOS.Native.Foundation.NSUUID;
      }
    }
    
    public virtual string localizedModel {
      get {
        return UP_UIDevice_get_localizedModel(Uuid);
      }
    }
    
    public virtual string model {
      get {
        return UP_UIDevice_get_model(Uuid);
      }
    }
    
    public virtual bool multitaskingSupported {
      get {
        return UP_UIDevice_get_multitaskingSupported(Uuid);
      }
    }
    
    public virtual string name {
      get {
        return UP_UIDevice_get_name(Uuid);
      }
    }
    
    /// <summary>
    /// Cast from the native int in the same unchecked way as batteryState, so values outside the
    /// enum's named members pass through.
    /// </summary>
    public virtual TELREVIK.iOS.Native.UIKit.UIDeviceOrientation orientation {
      get {
        return (TELREVIK.iOS.Native.UIKit.UIDeviceOrientation) UP_UIDevice_get_orientation(Uuid);
      }
    }
    
    /// <summary>
    /// Like batteryMonitoringEnabled, the setter writes straight to native state and the getter
    /// reads it back.
    /// </summary>
    public virtual bool proximityMonitoringEnabled {
      get {
        return UP_UIDevice_get_proximityMonitoringEnabled(Uuid);
      }
      set {
        UP_UIDevice_set_proximityMonitoringEnabled(Uuid, value);
      }
    }
    
    public virtual bool proximityState {
      get {
        return UP_UIDevice_get_proximityState(Uuid);
      }
    }
    
    public virtual string systemName {
      get {
        return UP_UIDevice_get_systemName(Uuid);
      }
    }
    
    public virtual string systemVersion {
      get {
        return UP_UIDevice_get_systemVersion(Uuid);
      }
    }
    
    /// <summary>
    /// Another int-to-enum cast; the enum's numbering must match the native values for the cast to
    /// give the right member.
    /// </summary>
    public virtual TELREVIK.iOS.Native.UIKit.UIUserInterfaceIdiom userInterfaceIdiom {
      get {
        return (TELREVIK.iOS.Native.UIKit.UIUserInterfaceIdiom) UP_UIDevice_get_userInterfaceIdiom(Uuid);
      }
    }
  
    /// <summary>
    /// Asks native code whether instances of the class named UIDevice respond to selectorName, for
    /// example "init" in ClassExists.
    /// </summary>
    public static bool InstancesRespondToSelector(string selectorName) {
      return TELREVIK.iOS.Native.Foundation.NSObject.UP_NSObject_instancesRespondToSelector("UIDevice", selectorName);
    }
    /// <summary>
    /// Static entry point for getting a device wrapper. The native side returns the current
    /// device's Uuid, and _ObjectCache._Create turns it into a managed UIDevice; the as cast gives
    /// null if the result is not a UIDevice.
    /// </summary>
    public static TELREVIK.iOS.Native.UIKit.UIDevice CurrentDevice() {
      string result = UP_UIDevice_currentDevice();
      return TELREVIK.iOS.Native.Internals._ObjectCache._Create(typeof (TELREVIK.iOS.Native.UIKit.UIDevice), result) as TELREVIK.iOS.Native.UIKit.UIDevice;
    }
    
    /// <summary>
    /// Begin and End each forward only this device's Uuid to native code. No managed counter
    /// records how many times they were called, so pairing them is left to the caller.
    /// </summary>
    public virtual void BeginGeneratingDeviceOrientationNotifications() {
      UP_UIDevice_beginGeneratingDeviceOrientationNotifications(Uuid);
    }
    public virtual void EndGeneratingDeviceOrientationNotifications() {
      UP_UIDevice_endGeneratingDeviceOrientationNotifications(Uuid);
    }
    /// <summary>
    /// Forwards to native code with this device's Uuid; it returns nothing and reports no failure
    /// to the caller.
    /// </summary>
    public virtual void PlayInputClick() {
      UP_UIDevice_playInputClick(Uuid);
    }
  }
}
