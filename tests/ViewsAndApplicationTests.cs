using System;
using System.Collections.Generic;
using System.Linq;
using iOSDevice;
using TELREVIK.iOS.Native.Foundation;
using TELREVIK.iOS.Native.UIKit;
using UnityEngine;
using Xunit;

public class ViewsAndApplicationTests
{
    [Fact]
    public void ViewsWindowsAndControllers()
    {
        var parent = new UIView(new Rect(10, 20, 100, 50));
        var child = new UILabel(new Rect(0, 0, 30, 40));
        parent.AddSubview(child);
        Assert.Same(parent, child.superview);
        Assert.Equal(new object[] { child }, parent.subviews);
        // bounds keeps the frame size with its origin at zero.
        Assert.Equal(new Rect(0, 0, 100, 50), parent.bounds);
        // center is the midpoint of the frame: 10 + 100/2 = 60 and 20 + 50/2 = 45.
        Assert.Equal(new Vector2(60, 45), parent.center);
        // Every read returns the same layer instance.
        Assert.Same(parent.layer, parent.layer);
        child.RemoveFromSuperview();
        Assert.Null(child.superview);
        Assert.Empty(parent.subviews);

        var window = new UIWindow(new Rect(0, 0, 320, 480));
        window.AddSubview(parent);
        parent.AddSubview(child);
        // window resolves through the superview chain to the UIWindow.
        Assert.Same(window, child.window);

        var control = new UIControl { selected = true, enabled = false };
        // state combines the flags of every property that is set.
        Assert.Equal(UIControlState.Selected | UIControlState.Disabled, control.state);

        var root = new UIViewController();
        // The view is created lazily on the first read of view.
        Assert.False(root.IsViewLoaded());
        Assert.NotNull(root.view);
        Assert.True(root.IsViewLoaded());
        var modal = new UIViewController();
        int completions = 0;
        root.PresentViewController(modal, true, () => completions++);
        Assert.Same(modal, root.presentedViewController);
        Assert.Same(root, modal.presentingViewController);
        // The completion runs on the next Host.Frame, not inside PresentViewController.
        Assert.Equal(0, completions);
        Host.Frame();
        Assert.Equal(1, completions);
        // Dismissing from the presented controller clears presentedViewController on the
        // presenter.
        modal.DismissViewController(true, () => completions++);
        Host.Frame();
        Assert.Null(root.presentedViewController);
        Assert.Equal(2, completions);

        var nav = new UINavigationController();
        var first = new UIViewController();
        var second = new UIViewController();
        nav.PushViewController(first, false);
        nav.PushViewController(second, true);
        Assert.Same(second, nav.topViewController);
        Assert.Same(nav, second.navigationController);
        Assert.Equal(new object[] { first, second }, nav.childViewControllers);
        Assert.Same(second, nav.PopViewController(true));
        Assert.Same(first, nav.topViewController);
        // A popped controller loses its parent.
        Assert.Null(second.parentViewController);
    }

    [Fact]
    public void Labels()
    {
        var label = new UILabel(new Rect(0, 0, 200, 100));
        var font = UIFont.SystemFontOfSize(20);
        label.text = "Hello, world";
        label.font = font;
        label.textAlignment = NSTextAlignment.Center;
        label.numberOfLines = 2;
        Assert.Equal("Hello, world", label.text);
        Assert.Same(font, label.font);
        Assert.Equal(20f, label.font.pointSize);
        Assert.Equal(NSTextAlignment.Center, label.textAlignment);
        Assert.Equal(2, label.numberOfLines);
        Rect bounds = new Rect(5, 5, 50, 1000), used = label.TextRect(bounds, 2);
        Assert.Equal((5f, 5f), (used.x, used.y));
        Assert.True(used.width > 0 && used.width <= 50 && used.height > 0 && used.height < 1000);
        // Two lines take exactly twice the height of one, to three decimals.
        Assert.Equal(2 * label.TextRect(bounds, 1).height, used.height, 3);
    }

    [Fact]
    public void ActivityIndicator()
    {
        var spinner = new UIActivityIndicatorView(UIActivityIndicatorViewStyle.Gray);
        Assert.Equal(UIActivityIndicatorViewStyle.Gray, spinner.activityIndicatorViewStyle);
        // The spinner stays hidden whenever it is not animating.
        Assert.True(spinner.hidden);
        spinner.StartAnimating();
        Assert.True(spinner.IsAnimating());
        Assert.False(spinner.hidden);
        spinner.StopAnimating();
        Assert.False(spinner.IsAnimating());
        Assert.True(spinner.hidden);
    }

    [Fact]
    public void DeviceInformation()
    {
        var device = UIDevice.CurrentDevice();
        Assert.Same(device, UIDevice.CurrentDevice());
        Assert.Equal("iPhone", device.model);
        Assert.Equal(UIUserInterfaceIdiom.Phone, device.userInterfaceIdiom);
        // identifierForVendor parses as a GUID and is the same on every call.
        Assert.True(Guid.TryParse(device.identifierForVendor.UUIDString(), out _));
        Assert.Equal(device.identifierForVendor.UUIDString(), UIDevice.CurrentDevice().identifierForVendor.UUIDString());

        var seen = new List<string>();
        EventHandler<NSNotificationEventArgs> handler = (sender, e) => seen.Add(e.name + " " + ((UIDevice)sender).orientation);
        device.OrientationDidChange += handler;
        // Changes made before Begin or after End are not reported; only LandscapeLeft reaches the
        // handler.
        Device.SetOrientation(UIDeviceOrientation.FaceUp);
        device.BeginGeneratingDeviceOrientationNotifications();
        Device.SetOrientation(UIDeviceOrientation.LandscapeLeft);
        device.EndGeneratingDeviceOrientationNotifications();
        Device.SetOrientation(UIDeviceOrientation.Portrait);
        device.OrientationDidChange -= handler;
        Assert.Equal(new[] { UIDevice.UIDeviceOrientationDidChangeNotification + " LandscapeLeft" }, seen);

        device.batteryMonitoringEnabled = true;
        device.BatteryStateDidChange += handler;
        // With monitoring on, the battery change raises the event once, which brings seen to two
        // entries.
        Device.SetBattery(0.5f, UIDeviceBatteryState.Charging);
        device.BatteryStateDidChange -= handler;
        device.batteryMonitoringEnabled = false;
        Assert.Equal(0.5f, device.batteryLevel);
        Assert.Equal(UIDeviceBatteryState.Charging, device.batteryState);
        Assert.Equal(2, seen.Count);
    }

    [Fact]
    public void Application()
    {
        var app = UIApplication.SharedApplication();
        app.applicationIconBadgeNumber = 7;
        app.SetStatusBarHidden(true, UIStatusBarAnimation.Fade);
        app.SetStatusBarStyle(UIStatusBarStyle.BlackOpaque, false);
        Assert.Equal(7, app.applicationIconBadgeNumber);
        Assert.True(app.statusBarHidden);
        Assert.Equal(UIStatusBarStyle.BlackOpaque, app.statusBarStyle);
        Assert.True(app.CanOpenURL(new NSURL("https://example.com/a")));
        // https URLs can be opened, while ftp ones cannot.
        Assert.False(app.OpenURL(new NSURL("ftp://example.com/a")));
        Assert.Contains(app.keyWindow, app.windows);
        // deviceRootViewController is the key window's root, and its view is already loaded.
        Assert.Same(app.keyWindow.rootViewController, UIApplication.deviceRootViewController);
        Assert.True(UIApplication.deviceRootViewController.IsViewLoaded());
    }

    [Fact]
    public void DeviceRootViewControllerFallsBackToTheFirstWindowWithOne()
    {
        // The shared application outlives this test, so every window's root is saved and restored
        // in finally.
        var windows = UIApplication.SharedApplication().windows.Cast<UIWindow>().ToList();
        var roots = windows.Select(w => w.rootViewController).ToList();
        var other = new UIWindow(new Rect(0, 0, 320, 480)) { rootViewController = new UIViewController() };
        windows.ForEach(w => w.rootViewController = null);
        // With every existing root cleared, the newly created window's root is the one returned.
        try { Assert.Same(other.rootViewController, UIApplication.deviceRootViewController); }
        finally { for (int i = 0; i < windows.Count; i++) windows[i].rootViewController = roots[i]; }
    }

    [Fact]
    public void OrientationChangeReachesInstanceAndAllInstancesEvents()
    {
        var device = UIDevice.CurrentDevice();
        var senders = new List<object>();
        EventHandler<NSNotificationEventArgs> handler = (sender, e) => senders.Add(sender);
        device.OrientationDidChange += handler;
        UIDevice.AllInstances.OrientationDidChange += handler;
        device.BeginGeneratingDeviceOrientationNotifications();
        Device.SetOrientation(UIDeviceOrientation.PortraitUpsideDown);
        Device.SetOrientation(UIDeviceOrientation.Portrait);
        device.EndGeneratingDeviceOrientationNotifications();
        device.OrientationDidChange -= handler;
        UIDevice.AllInstances.OrientationDidChange -= handler;
        // Two changes each reach both the instance event and AllInstances, and all four report the
        // device as sender.
        Assert.Equal(new object[] { device, device, device, device }, senders);
    }
}
