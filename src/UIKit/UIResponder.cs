/*
 * Wraps the native responder class, either allocating a new native instance or wrapping an
 * existing uuid, and reports whether the class exists by asking whether its instances respond to a
 * selector.
 */
namespace TELREVIK.iOS.Native.UIKit {
using TELREVIK.iOS.Native.Foundation;
using TELREVIK.iOS.Native.Internals;

public class UIResponder : NSObject {

static UIResponder() {
    if(_CoreInit._initialized) { }
}

public UIResponder(_IosBaseClass._NewHelper helper) : base(helper) { }
public UIResponder(_IosBaseClass._NewHelper helper, string uuid) : base(helper) { _Init("UIResponder", uuid); }

// ctor
public UIResponder() : base(_IosBaseClass._newHelper) {
    // A null or empty uuid from allocation leaves _uuid null.
    var uuid = _IosBaseClass.UP_NSObject_alloc_init("UIResponder");
    if(uuid != null && uuid.Length > 0) { _Init("UIResponder", uuid); }
    else { _uuid = null; }
}

public static bool ClassExists {
    get { return InstancesRespondToSelector("init"); }
}

public static bool InstancesRespondToSelector(string selectorName) {
    return UP_NSObject_instancesRespondToSelector("UIResponder", selectorName);
}

} // class UIResponder

} // namespace TELREVIK.iOS.Native.UIKit
