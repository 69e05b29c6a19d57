// Stand-in for the iPhone: the image picker. The phone has a photo library and a saved photos
// album and no camera; the host plays the user who picks an image or cancels.
using System.Collections.Generic;

namespace iOSDevice
{
    public static partial class Device
    {
        static object UP_UIImagePickerController_isSourceTypeAvailable_(Call c) { return c.UInt(0) != 1; }

        static object UP_UIImagePickerController_availableMediaTypesForSourceType_(Call c)
        {
            return Values.Ser(c.UInt(0) != 1 ? new List<object> { "public.image" } : null);
        }

        /// <summary>
        /// The user picks an image of the given RGBA pixels, rows top-down: the delegate gets a
        /// new UIImage of them under OriginalImage, with the media type.
        /// </summary>
        public static void PickImage(string pickerUuid, int width, int height, byte[] rgba)
        {
            Obj image = New("UIImage");
            image.Data = new Bitmap(width, height, rgba);
            Dictionary<object, object> info = new Dictionary<object, object> {
                ["UIImagePickerControllerOriginalImage"] = image,
                ["UIImagePickerControllerMediaType"] = "public.image",
            };
            CallDelegate(pickerUuid, "imagePickerController:didFinishPickingMediaWithInfo:", "{\"picker\":\"" + pickerUuid + "\",\"info\":" + Values.Ser(info) + "}");
        }

        /// <summary>The user cancels the picker.</summary>
        public static void CancelImagePicker(string pickerUuid)
        {
            CallDelegate(pickerUuid, "imagePickerControllerDidCancel:", "{\"picker\":\"" + pickerUuid + "\"}");
        }
    }
}
