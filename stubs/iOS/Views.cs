// Stand-in for the iPhone: views and their tree (frame, bounds, center, superview, subviews, window,
// layer), controls, labels and the activity indicator.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

namespace iOSDevice
{
    public static partial class Device
    {
        /// <summary>The stand-in phone's screen, in points.</summary>
        static readonly Rect ScreenBounds = new Rect(0, 0, 375, 667);

        static bool IsKindOfClass(Obj o, string className) { return Library.Hierarchy(o.Class).Contains(className); }

        /// <summary>The objects listed in a property that holds a serialized array.</summary>
        static List<Obj> ObjList(Obj o, string key)
        {
            return ((Values.Parse(o[key]) as List<object>) ?? new List<object>()).OfType<Obj>().ToList();
        }

        static void SetObjList(Obj o, string key, IEnumerable<Obj> items) { o[key] = Values.Ser(items.ToList()); }

        /// <summary>Makes child the last item of parent's list (down), and parent its up; a former parent lets it go.</summary>
        static void LinkChild(Obj parent, Obj child, string up, string down)
        {
            UnlinkChild(child, up, down);
            child[up] = parent.Uuid;
            SetObjList(parent, down, ObjList(parent, down).Append(child));
        }

        static void UnlinkChild(Obj child, string up, string down)
        {
            Obj parent = Find(child[up]);
            if (parent != null) SetObjList(parent, down, ObjList(parent, down).Where(o => o != child));
            child[up] = null;
        }

        static Rect ViewFrame(Obj view) { return Values.Parse(view["frame"]) is Rect r ? r : new Rect(0, 0, 0, 0); }

        static Obj NewView(string className, Rect frame)
        {
            Obj view = New(className);
            view["frame"] = Values.Ser(frame);
            return view;
        }

        // ---- UIView and UIWindow ----

        /// <summary>A new window also joins the application's windows.</summary>
        static object UP_UIView_alloc_initWithFrame_(Call c)
        {
            Obj view = NewView(c[0], Values.Parse(c[1]) is Rect r ? r : new Rect(0, 0, 0, 0));
            if (IsKindOfClass(view, "UIWindow")) SetObjList(SharedApplication(), "windows", ObjList(SharedApplication(), "windows").Append(view));
            return view;
        }

        static object UP_UIView_get_frame(Call c) { return Values.Ser(ViewFrame(c.Self)); }

        static object UP_UIView_get_bounds(Call c)
        {
            Rect f = ViewFrame(c.Self);
            return Values.Ser(new Rect(0, 0, f.width, f.height));
        }

        static object UP_UIView_get_center(Call c)
        {
            Rect f = ViewFrame(c.Self);
            return Values.Ser(new Vector2(f.x + f.width / 2, f.y + f.height / 2));
        }

        static object UP_UIView_set_center(Call c)
        {
            Rect f = ViewFrame(c.Self);
            Vector2 p = (Vector2)Values.Parse(c[1]);
            c.Self["frame"] = Values.Ser(new Rect(p.x - f.width / 2, p.y - f.height / 2, f.width, f.height));
            return null;
        }

        /// <summary>A new bounds size resizes the frame about its center.</summary>
        static object UP_UIView_set_bounds(Call c)
        {
            Rect f = ViewFrame(c.Self), b = (Rect)Values.Parse(c[1]);
            c.Self["frame"] = Values.Ser(new Rect(f.x + (f.width - b.width) / 2, f.y + (f.height - b.height) / 2, b.width, b.height));
            return null;
        }

        static object UP_UIView_get_alpha(Call c) { return c.Self["alpha"] ?? "1"; }

        /// <summary>An activity indicator that hides when stopped is hidden while it does not animate.</summary>
        static object UP_UIView_get_hidden(Call c)
        {
            Obj view = c.Self;
            if (IsKindOfClass(view, "UIActivityIndicatorView") && view["hidesWhenStopped"] != "0" && view["animating"] != "1") return true;
            return view["hidden"] == "1";
        }

        static object UP_UIView_get_subviews(Call c) { return Values.Ser(ObjList(c.Self, "subviews")); }

        static object UP_UIView_addSubview_(Call c)
        {
            Obj view = c.Self, sub = c.Obj(1);
            if (sub == null || sub == view) return null;
            LinkChild(view, sub, "superview", "subviews");
            SetWindow(sub, IsKindOfClass(view, "UIWindow") ? view.Uuid : view["window"]);
            return null;
        }

        static object UP_UIView_removeFromSuperview(Call c)
        {
            UnlinkChild(c.Self, "superview", "subviews");
            SetWindow(c.Self, null);
            return null;
        }

        static void SetWindow(Obj view, string window)
        {
            view["window"] = window;
            foreach (Obj sub in ObjList(view, "subviews")) SetWindow(sub, window);
        }

        /// <summary>Each view has one layer, made on first read, whose delegate is the view.</summary>
        static object UP_UIView_get_layer(Call c)
        {
            Obj view = c.Self;
            if (Find(view["layer"]) == null)
            {
                Obj layer = New("CALayer");
                layer["delegate"] = view.Uuid;
                view["layer"] = layer.Uuid;
            }
            return Find(view["layer"]);
        }

        // ---- UIControl ----

        static object UP_UIControl_get_enabled(Call c) { return c.Self["enabled"] != "0"; }

        static object UP_UIControl_get_state(Call c)
        {
            Obj control = c.Self;
            return (control["highlighted"] == "1" ? 1u : 0u) | (control["enabled"] == "0" ? 2u : 0u) | (control["selected"] == "1" ? 4u : 0u);
        }

        // ---- UILabel ----

        /// <summary>
        /// The rect the text takes within the bounds: characters half the font's point size wide,
        /// lines 1.2 times as tall, wrapped to the bounds' width, up to the number of lines (0: any)
        /// and the bounds' height.
        /// </summary>
        static object UP_UILabel_textRectForBounds_limitedToNumberOfLines_(Call c)
        {
            Obj label = c.Self;
            Rect bounds = (Rect)Values.Parse(c[1]);
            string text = label["text"] ?? "";
            float size = label["font"] == null ? 0 : float.Parse(Handle("UP_UIFont_get_pointSize", new[] { label["font"] }), CultureInfo.InvariantCulture);
            if (size <= 0) size = 17;
            float width = text.Length * size / 2, lineHeight = size * 1.2f;
            int lines = bounds.width <= 0 ? 0 : (int)Math.Ceiling(width / bounds.width);
            if (c.Int(2) > 0) lines = Math.Min(lines, c.Int(2));
            lines = Math.Min(lines, (int)(bounds.height / lineHeight));
            return Values.Ser(new Rect(bounds.x, bounds.y, lines == 0 ? 0 : Math.Min(width, bounds.width), lines * lineHeight));
        }

        // ---- UIActivityIndicatorView ----

        static object UP_UIActivityIndicatorView_alloc_initWithActivityIndicatorStyle_(Call c)
        {
            Obj view = New(c[0]);
            view["activityIndicatorViewStyle"] = c[1];
            return view;
        }

        static object UP_UIActivityIndicatorView_get_hidesWhenStopped(Call c) { return c.Self["hidesWhenStopped"] != "0"; }

        static object UP_UIActivityIndicatorView_startAnimating(Call c)
        {
            c.Self["animating"] = "1";
            return null;
        }

        static object UP_UIActivityIndicatorView_stopAnimating(Call c)
        {
            c.Self["animating"] = "0";
            return null;
        }
    }
}
