// Stand-in for the iPhone: view controllers (view, presentation, children) and the navigation
// controller's stack, kept as its child view controllers.
using System.Collections.Generic;
using System.Linq;

namespace iOSDevice
{
    public static partial class Device
    {
        // ---- UIViewController ----

        /// <summary>The view is made on first read, the size of the screen.</summary>
        static object UP_UIViewController_get_view(Call c) { return ControllerView(c.Self); }

        static Obj ControllerView(Obj controller)
        {
            if (Find(controller["view"]) == null) controller["view"] = NewView("UIView", ScreenBounds).Uuid;
            return Find(controller["view"]);
        }

        static object UP_UIViewController_isViewLoaded(Call c) { return Find(c.Self["view"]) != null; }

        /// <summary>Any controller presents any other, then the completion block runs.</summary>
        static object UP_UIViewController_presentViewController_animated_completion_(Call c)
        {
            Obj presenter = c.Self, shown = c.Obj(1);
            if (shown != null)
            {
                presenter["presentedViewController"] = shown.Uuid;
                shown["presentingViewController"] = presenter.Uuid;
            }
            // The completion block runs here, before the call returns and with no animation; UIKit
            // runs it only once the presentation has finished.
            RunCompletion(c[3]);
            return null;
        }

        /// <summary>
        /// Dismisses what the controller presents, or, when it presents nothing, the controller itself;
        /// the controllers presented above go with it. Then the completion block runs.
        /// </summary>
        static object UP_UIViewController_dismissViewControllerAnimated_completion_(Call c)
        {
            Obj presenter = Find(c.Self["presentedViewController"]) != null ? c.Self : Find(c.Self["presentingViewController"]);
            for (Obj shown = presenter == null ? null : Find(presenter["presentedViewController"]); shown != null; shown = Find(presenter["presentedViewController"]))
            {
                presenter["presentedViewController"] = shown["presentingViewController"] = null;
                presenter = shown;
            }
            // As with presenting, the completion runs at once here, whereas UIKit waits until the
            // dismissal has finished.
            RunCompletion(c[2]);
            return null;
        }

        static void RunCompletion(string block)
        {
            if (string.IsNullOrEmpty(block)) return;
            Callback(block, "{}");
            ReleaseCallback(block);
        }

        static object UP_UIViewController_addChildViewController_(Call c)
        {
            Obj child = c.Obj(1);
            if (child != null && child != c.Self) LinkChild(c.Self, child, "parentViewController", "childViewControllers");
            return null;
        }

        static object UP_UIViewController_removeFromParentViewController(Call c)
        {
            UnlinkChild(c.Self, "parentViewController", "childViewControllers");
            return null;
        }

        static object UP_UIViewController_get_childViewControllers(Call c) { return Values.Ser(ObjList(c.Self, "childViewControllers")); }

        /// <summary>The nearest navigation controller among the controller's parents.</summary>
        static object UP_UIViewController_get_navigationController(Call c)
        {
            for (Obj parent = Find(c.Self["parentViewController"]); parent != null; parent = Find(parent["parentViewController"]))
                if (IsKindOfClass(parent, "UINavigationController")) return parent;
            return null;
        }

        // ---- UINavigationController ----

        static List<Obj> NavStack(Obj nav) { return ObjList(nav, "childViewControllers"); }

        static object UP_UINavigationController_get_viewControllers(Call c) { return Values.Ser(NavStack(c.Self)); }

        static object UP_UINavigationController_get_topViewController(Call c) { return NavStack(c.Self).LastOrDefault(); }

        /// <summary>A controller presented on the navigation controller, else the top one.</summary>
        static object UP_UINavigationController_get_visibleViewController(Call c)
        {
            return Find(c.Self["presentedViewController"]) ?? NavStack(c.Self).LastOrDefault();
        }

        static object UP_UINavigationController_pushViewController_animated_(Call c)
        {
            Obj controller = c.Obj(1);
            // A null controller is skipped here without any error, whereas UIKit raises an
            // exception when asked to push nil.
            if (controller != null && controller != c.Self) LinkChild(c.Self, controller, "parentViewController", "childViewControllers");
            return null;
        }

        /// <summary>Pops the controllers above the first keep ones; returns them.</summary>
        static List<Obj> PopToCount(Obj nav, int keep)
        {
            List<Obj> popped = NavStack(nav).Skip(keep).ToList();
            foreach (Obj controller in popped) UnlinkChild(controller, "parentViewController", "childViewControllers");
            return popped;
        }

        static object UP_UINavigationController_popViewControllerAnimated_(Call c)
        {
            int count = NavStack(c.Self).Count;
            return count > 1 ? PopToCount(c.Self, count - 1)[0] : null;
        }

        static object UP_UINavigationController_popToRootViewControllerAnimated_(Call c) { return Values.Ser(PopToCount(c.Self, 1)); }

        static object UP_UINavigationController_popToViewController_animated_(Call c)
        {
            int at = NavStack(c.Self).IndexOf(c.Obj(1));
            // A controller that is not on the stack gives null here; UIKit raises an exception
            // instead.
            return at < 0 ? null : Values.Ser(PopToCount(c.Self, at + 1));
        }

        static object UP_UINavigationController_set_viewControllers(Call c) { return SetNavStack(c.Self, c[1]); }

        /// <summary>
        /// The animated flag is ignored, and the stack is replaced at once.
        /// </summary>
        static object UP_UINavigationController_setViewControllers_animated_(Call c) { return SetNavStack(c.Self, c[1]); }

        static object SetNavStack(Obj nav, string controllersJson)
        {
            PopToCount(nav, 0);
            foreach (Obj controller in ((Values.Parse(controllersJson) as List<object>) ?? new List<object>()).OfType<Obj>())
                LinkChild(nav, controller, "parentViewController", "childViewControllers");
            return null;
        }
    }
}
