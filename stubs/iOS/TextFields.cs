// Stand-in for the iPhone: text fields, edited by a user through the host API, asking their
// delegate as UIKit does and posting the text-field notifications.
using TELREVIK.iOS.Native.Foundation;

namespace iOSDevice
{
    public static partial class Device
    {
        /// <summary>Asks the field's delegate; a delegate without the method answers yes.</summary>
        static bool FieldMay(Obj field, string selector, string extraArgs = "")
        {
            string answer = CallDelegate(field.Uuid, selector, "{\"textField\":\"" + field.Uuid + "\"" + extraArgs + "}");
            return answer == null || Values.Parse(answer) is true;
        }

        static void FieldDid(Obj field, string selector, string notification)
        {
            CallDelegate(field.Uuid, selector, "{\"textField\":\"" + field.Uuid + "\"}");
            PostNotification(notification, Values.Ser(field));
        }

        /// <summary>The user taps into the field. Returns whether editing began.</summary>
        public static bool BeginEditing(string fieldUuid)
        {
            Obj field = Find(fieldUuid);
            if (field == null || field["editing"] == "1" || !FieldMay(field, "textFieldShouldBeginEditing:")) return false;
            field["editing"] = "1";
            FieldDid(field, "textFieldDidBeginEditing:", "UITextFieldTextDidBeginEditingNotification");
            return true;
        }

        /// <summary>
        /// The user types text over the range at location (the end when -1) and of the length, in
        /// a field being edited. Returns whether the delegate let the change through.
        /// </summary>
        public static bool TypeText(string fieldUuid, string text, int location = -1, int length = 0)
        {
            Obj field = Find(fieldUuid);
            if (field == null || field["editing"] != "1") return false;
            string old = field["text"] ?? "";
            if (location < 0) location = old.Length;
            string range = Values.Ser(new NSRange((uint)location, (uint)length));
            if (!FieldMay(field, "textField:shouldChangeCharactersInRange:replacementString:", ",\"range\":" + range + ",\"aString\":" + TELREVIK.Utils.Json.Serialize(text))) return false;
            field["text"] = old.Remove(location, length).Insert(location, text);
            PostNotification("UITextFieldTextDidChangeNotification", Values.Ser(field));
            return true;
        }

        /// <summary>The user taps the clear button. Returns whether the text was cleared.</summary>
        public static bool ClearText(string fieldUuid)
        {
            Obj field = Find(fieldUuid);
            if (field == null || !FieldMay(field, "textFieldShouldClear:")) return false;
            field["text"] = "";
            PostNotification("UITextFieldTextDidChangeNotification", Values.Ser(field));
            return true;
        }

        /// <summary>The user presses return. Returns the delegate's answer.</summary>
        public static bool PressReturn(string fieldUuid)
        {
            Obj field = Find(fieldUuid);
            return field != null && FieldMay(field, "textFieldShouldReturn:");
        }

        /// <summary>The user leaves the field. Returns whether editing ended.</summary>
        public static bool EndEditing(string fieldUuid)
        {
            Obj field = Find(fieldUuid);
            if (field == null || field["editing"] != "1" || !FieldMay(field, "textFieldShouldEndEditing:")) return false;
            field["editing"] = "0";
            FieldDid(field, "textFieldDidEndEditing:", "UITextFieldTextDidEndEditingNotification");
            return true;
        }
    }
}
