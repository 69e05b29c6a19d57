/*
 * Image source kinds coded 0 to 2, with PhotoLibrary as zero.
 */
using System;

namespace TELREVIK.iOS.Native.UIKit {
	[Flags]
	public enum UIImagePickerControllerSourceType : uint {
		PhotoLibrary = 0,
		Camera = 1,
		SavedPhotosAlbum = 2,
	}
} // namespace TELREVIK.iOS.Native.UIKit
