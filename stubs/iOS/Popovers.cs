// Stand-in for the iPhone: popovers, with their content, presentation and a user's tap outside.
namespace iOSDevice
{
    public static partial class Device
    {
        static object UP_UIPopoverController_alloc_initWithContentViewController_(Call c)
        {
            Obj popover = New(c[0]);
            popover["contentViewController"] = c[1];
            return popover;
        }

        static object UP_UIPopoverController_presentPopoverFromRect_inView_permittedArrowDirections_animated_(Call c)
        {
            c.Self["popoverVisible"] = "1";
            return null;
        }

        static object UP_UIPopoverController_dismissPopoverAnimated_(Call c)
        {
            c.Self["popoverVisible"] = "0";
            return null;
        }

        /// <summary>
        /// The user taps outside a visible popover: if its delegate lets it, the popover is
        /// dismissed and the delegate told. Returns whether it was dismissed.
        /// </summary>
        public static bool TapOutsidePopover(string popoverUuid)
        {
            Obj popover = Find(popoverUuid);
            if (popover == null || popover["popoverVisible"] != "1") return false;
            string args = "{\"popoverController\":\"" + popoverUuid + "\"}";
            string answer = CallDelegate(popoverUuid, "popoverControllerShouldDismissPopover:", args);
            if (answer != null && !(Values.Parse(answer) is true)) return false;
            popover["popoverVisible"] = "0";
            CallDelegate(popoverUuid, "popoverControllerDidDismissPopover:", args);
            return true;
        }
    }
}
