/*
 * Camera capture mode: Photo is 0 and Video is 1.
 */
namespace TELREVIK.iOS.Native.UIKit {
	public enum UIImagePickerControllerCameraCaptureMode : uint {
		Video = 1,
		Photo = 0,
	}
} // namespace TELREVIK.iOS.Native.UIKit
