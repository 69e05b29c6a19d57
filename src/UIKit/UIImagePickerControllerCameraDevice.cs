/*
 * Camera selector: Rear is 0 and Front is 1.
 */
namespace TELREVIK.iOS.Native.UIKit {
	public enum UIImagePickerControllerCameraDevice : uint {
		Rear = 0,
		Front = 1,
	}
} // namespace TELREVIK.iOS.Native.UIKit
