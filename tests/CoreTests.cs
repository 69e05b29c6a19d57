/*
 * Exercises the core bridge: wrapper lifetimes against the device's object table, the object and
 * callback caches, values passed through key-value coding, and work queued for the main thread.
 * Host.Frame is where queued work runs and where the device drops objects whose wrappers were
 * collected. Most facts therefore act, call Frame, then check.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using iOSDevice;
using TELREVIK.Core;
using TELREVIK.iOS.Native.Foundation;
using TELREVIK.iOS.Native.Internals;
using TELREVIK.iOS.Native.UIKit;
using UnityEngine;
using Xunit;

public class CoreTests
{
    /// <summary>
    /// Without inlining, the wrapper lives only in this method's frame, so once the method returns
    /// a collection can finalize it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static string DroppedWrapper()
    {
        return new NSObject().Uuid;
    }

    /// <summary>
    /// Collecting on both sides of WaitForPendingFinalizers lets finalizers run and then reclaims
    /// what they released.
    /// </summary>
    static void Collect()
    {
        GC.Collect();
        GC.WaitForPendingFinalizers();
        GC.Collect();
    }

    [Fact]
    public void StartUpAndObjectLifetime()
    {
        Assert.Same(NSOperationQueue.MainQueue(), NSOperationQueue.MainQueue());
        string uuid = DroppedWrapper();
        Collect();
        // Collecting the wrapper does not drop the device object by itself; the next frame does.
        Assert.True(Device.Exists(uuid));
        Host.Frame();
        Assert.False(Device.Exists(uuid));
    }

    [Fact]
    public void ObjectCacheKeepsAResurrectedUuid()
    {
        string uuid = DroppedWrapper();
        Collect();
        // A new wrapper made for the uuid after the old one was collected becomes the cached one,
        // and a second Create returns that same instance.
        var again = _ObjectCache._Create(typeof(NSObject), uuid);
        Assert.Same(again, _ObjectCache._Create(typeof(NSObject), uuid));
        _ObjectCache._Remove(uuid); // the old wrapper's finalizer, come late
        Host.Frame();
        // A late removal for the old wrapper must drop neither the device object nor the new
        // wrapper that took its uuid.
        Assert.True(Device.Exists(uuid));
        Assert.Same(again, _ObjectCache._Create(typeof(NSObject), uuid));
        // An empty uuid gives null rather than a wrapper.
        Assert.Null(_ObjectCache._Create(typeof(NSObject), ""));
        GC.KeepAlive(again);
    }

    [Fact]
    public void PassingValues()
    {
        var obj = new NSObject();
        var dict = new Dictionary<object, object> { ["k"] = "v", ["n"] = 2 };
        obj.SetValueForKey("text", "s");
        obj.SetValueForKey(42, "i");
        obj.SetValueForKey(new Rect(1, 2, 3, 4), "r");
        obj.SetValueForKey(dict, "d");
        // Each value comes back equal to the value set: a string, a number, a Rect field by field,
        // and a dictionary entry by entry.
        Assert.Equal("text", obj.ValueForKey("s"));
        Assert.Equal(42, obj.ValueForKey("i"));
        var r = (Rect)obj.ValueForKey("r");
        Assert.Equal((1f, 2f, 3f, 4f), (r.x, r.y, r.width, r.height));
        Assert.Equal(dict, (Dictionary<object, object>)obj.ValueForKey("d"));
        // A key that was never set reads as null.
        Assert.Null(obj.ValueForKey("unset"));
        Assert.True(obj.RespondsToSelector("valueForKey:"));
        Assert.False(obj.RespondsToSelector("flyAway:"));
        Assert.True(UIView.ClassExists);
    }

    [Fact]
    public void BlocksOnTheMainQueue()
    {
        int runs = 0;
        NSOperationQueue.MainQueue().AddOperation(() => runs++);
        Host.Frame();
        Assert.Equal(1, runs);
    }

    [Fact]
    public void QueuedWorkRunsOnlyInTheNextFrameInOrder()
    {
        var ran = new List<int>();
        // Work queued while a frame runs waits for the following frame, and a handler that throws
        // does not stop the ones queued after it. The first frame gives 1, 2, and the second adds
        // 3.
        CoreXT.RunOnMainThread(() => { ran.Add(1); CoreXT.RunOnMainThread(() => ran.Add(3)); });
        CoreXT.RunOnMainThread(() => throw new InvalidOperationException("a faulty handler"));
        CoreXT.RunOnMainThread(() => ran.Add(2));
        Assert.Empty(ran);
        Host.Frame();
        Assert.Equal(new[] { 1, 2 }, ran);
        Host.Frame();
        Assert.Equal(new[] { 1, 2, 3 }, ran);
    }

    [Fact]
    public void CallbackCacheIgnoresUnknownAndRemovedIds()
    {
        int calls = 0;
        // The helper invokes the stored delegate and returns "done", so a "done" result proves the
        // callback ran.
        _CallbackCache.HelperDelegate helper = (cb, args) => { ((Action)cb)(); return "done"; };
        string id = _CallbackCache._Add(helper, (Action)(() => calls++), null);
        Assert.Equal("done", _CallbackCache._Callback(id, "{}"));
        _CallbackCache._Remove(id);
        Assert.Null(_CallbackCache._Callback(id, "{}"));
        Assert.Null(_CallbackCache._Callback("no-such-id", "{}"));
        var owner = new NSObject();
        string owned = _CallbackCache._Add(helper, (Action)(() => calls++), owner);
        _CallbackCache._RemoveByOwner(owner.Uuid);
        Assert.Null(_CallbackCache._Callback(owned, "{}"));
        // Only the first id was invoked before its removal; the owned one was removed through its
        // owner before any call.
        Assert.Equal(1, calls);
    }

    class ClickOnly : UIAlertViewDelegate
    {
        public override void ClickedButtonAtIndex(UIAlertView alertView, int buttonIndex) {}
    }

    [Fact]
    public void DelegateSubclassRegistersOnlyItsOverrides()
    {
        var d = new ClickOnly();
        Obj native = Device.Find(d.Uuid);
        // Only the overridden method is registered, both as an optional selector and as a handler.
        Assert.Equal(new[] { "alertView:clickedButtonAtIndex:" }, native.Optionals);
        Assert.Equal(new[] { "alertView:clickedButtonAtIndex:" }, native.Handlers.Keys);
    }
}
