/*
 * Flash mode codes: Off is -1, Auto 0, On 1.
 */
namespace TELREVIK.iOS.Native.UIKit {
	public enum UIImagePickerControllerCameraFlashMode : int {
		On = 1,
		Auto = 0,
		Off = -1,
	}
} // namespace TELREVIK.iOS.Native.UIKit
