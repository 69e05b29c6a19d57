/*
 * Capture quality presets coded 0 to 5, with High as zero.
 */
namespace TELREVIK.iOS.Native.UIKit {
	public enum UIImagePickerControllerQualityType : uint {
		IFrame960x540 = 5,
		Medium = 1,
		High = 0,
		Low = 2,
		VGA640x480 = 3,
		IFrame1280x720 = 4,
	}
} // namespace TELREVIK.iOS.Native.UIKit
