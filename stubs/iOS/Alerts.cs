// Stand-in for the iPhone: alert views, with their buttons, presentation and a user's tap.
using System.Collections.Generic;

namespace iOSDevice
{
    public static partial class Device
    {
        static List<string> Buttons(Obj alert)
        {
            if (!(alert.Data is List<string> buttons)) alert.Data = buttons = new List<string>();
            return buttons;
        }

        static object UP_UIAlertView_alloc_initWithTitle_message_delegate_cancelButtonTitle_otherButtonTitles_(Call c)
        {
            Obj alert = New(c[0]);
            alert["title"] = c[1];
            alert["message"] = c[2];
            alert["delegate"] = string.IsNullOrEmpty(c[3]) ? null : c[3];
            List<string> buttons = Buttons(alert);
            alert["cancelButtonIndex"] = alert["firstOtherButtonIndex"] = "-1";
            if (!string.IsNullOrEmpty(c[4]))
            {
                alert["cancelButtonIndex"] = "0";
                buttons.Add(c[4]);
            }
            if (!string.IsNullOrEmpty(c[5])) AddAlertButton(alert, c[5]);
            return alert;
        }

        static object UP_UIAlertView_addButtonWithTitle_(Call c) { return AddAlertButton(c.Self, c[1]); }

        static int AddAlertButton(Obj alert, string title)
        {
            List<string> buttons = Buttons(alert);
            buttons.Add(title);
            int index = buttons.Count - 1;
            if (alert["firstOtherButtonIndex"] == "-1" && index.ToString() != alert["cancelButtonIndex"]) alert["firstOtherButtonIndex"] = index.ToString();
            return index;
        }

        static object UP_UIAlertView_get_numberOfButtons(Call c) { return Buttons(c.Self).Count; }

        static object UP_UIAlertView_buttonTitleAtIndex_(Call c)
        {
            List<string> buttons = Buttons(c.Self);
            int i = c.Int(1);
            return i >= 0 && i < buttons.Count ? buttons[i] : null;
        }

        static object UP_UIAlertView_textFieldAtIndex_(Call c)
        {
            Obj alert = c.Self;
            long style = alert["alertViewStyle"] == null ? 0 : long.Parse(alert["alertViewStyle"]);
            int fields = style == 3 ? 2 : style == 0 ? 0 : 1;
            int i = c.Int(1);
            if (i < 0 || i >= fields) return null;
            string key = "textField" + i;
            if (Find(alert[key]) == null) alert[key] = New("UITextField").Uuid;
            return Find(alert[key]);
        }

        /// <summary>Shows the alert; a delegate may keep its first other button disabled.</summary>
        static object UP_UIAlertView_show(Call c)
        {
            Obj alert = c.Self;
            string args = "{\"alertView\":\"" + alert.Uuid + "\"}";
            alert["visible"] = "1";
            string enable = DelegateHandler(alert, "alertViewShouldEnableFirstOtherButton:") == null ? null : CallDelegate(alert.Uuid, "alertViewShouldEnableFirstOtherButton:", args);
            alert["firstOtherButtonEnabled"] = enable == null || Values.Parse(enable) is true ? "1" : "0";
            CallDelegate(alert.Uuid, "willPresentAlertView:", args);
            CallDelegate(alert.Uuid, "didPresentAlertView:", args);
            return null;
        }

        static object UP_UIAlertView_dismissWithClickedButtonIndex_animated_(Call c)
        {
            DismissAlert(c.Self, c.Int(1));
            return null;
        }

        static void DismissAlert(Obj alert, int buttonIndex)
        {
            string args = "{\"alertView\":\"" + alert.Uuid + "\",\"buttonIndex\":" + buttonIndex + "}";
            CallDelegate(alert.Uuid, "alertView:willDismissWithButtonIndex:", args);
            alert["visible"] = "0";
            CallDelegate(alert.Uuid, "alertView:didDismissWithButtonIndex:", args);
        }

        /// <summary>
        /// The user taps button i of a visible alert: clicked, then willDismiss and didDismiss.
        /// Returns false when the alert is not visible or the button is missing or disabled.
        /// </summary>
        public static bool TapAlertButton(string alertUuid, int i)
        {
            Obj alert = Find(alertUuid);
            if (alert == null || alert["visible"] != "1" || i < 0 || i >= Buttons(alert).Count) return false;
            if (i.ToString() == alert["firstOtherButtonIndex"] && alert["firstOtherButtonEnabled"] == "0") return false;
            CallDelegate(alertUuid, "alertView:clickedButtonAtIndex:", "{\"alertView\":\"" + alertUuid + "\",\"buttonIndex\":" + i + "}");
            DismissAlert(alert, i);
            return true;
        }
    }
}
