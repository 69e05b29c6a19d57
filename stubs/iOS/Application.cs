// Stand-in for the iPhone: the shared application, with its key window, badge, status bar, network
// indicator, and the URL schemes that the phone opens.
using System;
using System.Collections.Generic;

namespace iOSDevice
{
    public static partial class Device
    {
        static readonly HashSet<string> openedSchemes = new HashSet<string> { "http", "https", "mailto", "tel" };

        /// <summary>The shared application starts with a key window, whose root view controller has a view.</summary>
        static Obj SharedApplication()
        {
            Obj app = Singleton("UIApplication");
            if (app["keyWindow"] != null) return app;
            Obj window = Singleton("UIWindow", "keyWindow"), root = New("UIViewController");
            window["frame"] = Values.Ser(ScreenBounds);
            window["rootViewController"] = root.Uuid;
            Obj view = ControllerView(root);
            LinkChild(window, view, "superview", "subviews");
            SetWindow(view, window.Uuid);
            app["keyWindow"] = window.Uuid;
            SetObjList(app, "windows", new[] { window });
            return app;
        }

        static object UP_UIApplication_sharedApplication(Call c) { return SharedApplication(); }

        static object UP_UIApplication_get_windows(Call c) { return Values.Ser(ObjList(c.Self, "windows")); }

        static bool CanOpenURL(Obj url)
        {
            Uri uri = url?.Data as Uri;
            return uri != null && openedSchemes.Contains(uri.Scheme);
        }

        static object UP_UIApplication_canOpenURL_(Call c) { return CanOpenURL(c.Obj(1)); }

        /// <summary>Opens the URL when the phone handles its scheme, and keeps it as the last URL opened.</summary>
        static object UP_UIApplication_openURL_(Call c)
        {
            if (!CanOpenURL(c.Obj(1))) return false;
            c.Self["openedURL"] = c[1];
            return true;
        }
    }
}
