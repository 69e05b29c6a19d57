using DateTimeOffset = System.DateTimeOffset;
using Uri = System.Uri;
using UnityEngine;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using TELREVIK.iOS.Native.Internals;
using CG = TELREVIK.iOS.Native.CoreGraphics;
using Foundation = TELREVIK.iOS.Native.Foundation;

///<summary>
/// The image object manages image data in your app. You use the methods and properties of this class to create, manipulate, and display images. On the iPhone, images support the PNG and JPEG file formats.
///<para> An image built from a JPEG 2000 file may be saved to the photo library but will not be accepted by UIImagePickerController.</para>
///<para> Apple's documentation for UIImage can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImage_Class/UIImage/UIImage.html</para>
///</summary>
namespace TELREVIK.iOS.Native.UIKit
{
	public class UIImage : Foundation.NSObject
	{
		#region Static Native Bindings

		/// <summary>
		/// [Read-Only] Apple's documentation for CGSize size property can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImage_Class/UIImage/UIImage.html#//apple_ref/c/versionOf/occ//data/UIImage/size
		/// </summary>
		///(telrevik)pattern:struct
		[DllImport("__Internal")]
		protected extern static string UP_UIImage_get_size( string objUuid);
		/// <summary>
		/// [Read-Only] (int)Apple's documentation for UIImageOrientation imageOrientation  property can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImage_Class/UIImage/UIImage.html#//apple_ref/c/versionOf/occ//data/UIImage/imageOrientation
		/// </summary>
		///(telrevik)pattern:enum
		[DllImport("__Internal")]
		protected extern static int UP_UIImage_get_imageOrientation( string objUuid);
		/// <summary>
		/// [Read-Only] (string)Apple's documentation for CGImageRef CGImage  property can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImage_Class/UIImage/UIImage.html#//apple_ref/c/versionOf/occ//data/UIImage/CGImage
		/// </summary>
		[DllImport("__Internal")]
		protected extern static string UP_UIImage_get_CGImage( string objUuid);
		/// <summary>
		/// Apple's documentation for + (nullable UIImage *)imageWithData:(NSData*)data can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImage_Class/UIImage/UIImage.html#//apple_ref/occ/clm/UIImage/imageWithData:
		/// </summary>
		[DllImport("__Internal")]
		protected extern static string UP_UIImage_alloc_initWithData_( string className, string data);
		/// <summary>
		/// Apple's documentation for + (UIImage *)imageWithContentsOfFile:(NSString *)path can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImage_Class/UIImage/UIImage.html#//apple_ref/occ/clm/UIImage/imageWithContentsOfFile:
		/// </summary>
		[DllImport("__Internal")]
		protected extern static string UP_UIImage_alloc_initWithContentsOfFile_( string className, string path);
		/// <summary>
		/// Apple's documentation for + (UIImage *)imageWithCGImage:(CGImageRef)cgImage can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImage_Class/UIImage/UIImage.html#//apple_ref/occ/clm/UIImage/imageWithCGImage:
		/// </summary>
		[DllImport("__Internal")]
		protected extern static string UP_UIImage_alloc_initWithCGImage_( string className, string cgImage);
		/// <summary>
		/// Apple's documentation for + (UIImage *)imageWithCGImage:(CGImageRef)cgImage scale:(CGFloat)scale orientation:(UIImageOrientation)orientation can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImage_Class/UIImage/UIImage.html#//apple_ref/occ/clm/UIImage/imageWithCGImage:scale:orientation:
		/// </summary>
		[DllImport("__Internal")]
		protected extern static string UP_UIImage_alloc_initWithCGImage_scale_orientation_( string className, string cgImage, float scale, int orientation);
		/// <summary>
		/// Apple's documentation for + (nullable UIImage *)imageWithData:(NSData *)data scale:(CGFloat)scale can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImage_Class/UIImage/UIImage.html#//apple_ref/occ/clm/UIImage/imageWithData:scale:
		/// </summary>
		[DllImport("__Internal")]
		protected extern static string UP_UIImage_alloc_initWithData_scale_( string className, string data, float scale);
		/// <summary>
		/// Apple's documentation for the UIImageJPEGRepresentation function can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImage_Class/UIImage/UIImage.html#//apple_ref/c/func/UIImageJPEGRepresentation
		/// </summary>
		[DllImport("__Internal")]
		protected extern static string UP_UIImage_UIImageJPEGRepresentation( string image, float compressionQuality);
		/// <summary>
		/// Apple's documentation for the UIImagePNGRepresentation function can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImage_Class/UIImage/UIImage.html#//apple_ref/c/func/UIImagePNGRepresentation
		/// </summary>
		[DllImport("__Internal")]
		protected extern static string UP_UIImage_UIImagePNGRepresentation( string image);
		#endregion

		/// <summary>
		/// Forces the shared native bridge to initialize before any UIImage binding is called; the
		/// empty body is intentional, since only reading the flag triggers the static setup.
		/// </summary>
		static UIImage()
		{
			// The condition exists only for its side effect of touching _CoreInit, so removing it
			// as dead code would skip that initialization.
			if (_CoreInit._initialized) {}
		}

		/// <summary>
		/// Bare helper constructor that allocates nothing native; the caller or a derived class
		/// must bind a uuid before any property is read.
		/// </summary>
		public UIImage(_IosBaseClass._NewHelper helper) : base(helper) {}

		/// <summary>
		/// Wraps an existing native image by its uuid instead of allocating a new one, so the
		/// object refers to the same native instance as whoever supplied the uuid.
		/// </summary>
		public UIImage(_IosBaseClass._NewHelper helper, string uuid) : base(helper)
		{
			_Init("UIImage", uuid);
		}

		public UIImage () : base(_IosBaseClass._newHelper)
		{
			// An empty or null uuid from the native side means allocation failed; the object is
			// then left with a null uuid rather than throwing.
			string temp = _IosBaseClass.UP_NSObject_alloc_init("UIImage");
			if (temp != null && temp.Length > 0)
			{
				_Init("UIImage", temp);
			}
			else
			{
				_uuid = null;
			}
		}

		public static bool ClassExists	{ get { return InstancesRespondToSelector("init"); } }

		/// <summary>
		///  [Read-Only] CGSize size
		/// </summary>
		public virtual TELREVIK.Utils.Size size
		{
			get { return (TELREVIK.Utils.Size)_Serializer._Deserialize(UP_UIImage_get_size(Uuid)); }
		}

		/// <summary>
		///  [Read-Only] UIImageOrientation imageOrientation
		/// </summary>
		public virtual UIImageOrientation imageOrientation
		{
			get {
			return (UIImageOrientation)UP_UIImage_get_imageOrientation(Uuid);
			}
		}

		/// <summary>
		///  [Read-Only] CGImageRef CGImage
		/// </summary>
		public virtual CG.CGImage CGImage
		{
			get {
			string __ret = UP_UIImage_get_CGImage(Uuid);			return _ObjectCache._Create(typeof(CG.CGImage), __ret) as CG.CGImage;
			}
		}

		#region instance ctors

		public UIImage(Foundation.NSData data) : base(_IosBaseClass._newHelper)
		{
			// A null NSData is sent as an empty uuid string rather than null, so the native side
			// receives a defined value; loading then fails and this object ends up with a null
			// uuid.
			string temp = UP_UIImage_alloc_initWithData_("UIImage", data != null ? data.Uuid : "");
			if (temp != null && temp.Length > 0)
			{
				_Init("UIImage", temp);
			}
			else
			{
				_uuid = null;
			}
		}

		/// <summary>
		/// The path is passed through unchanged; a missing or unreadable file yields an empty uuid
		/// and an unbound object, not an exception.
		/// </summary>
		public UIImage(string path) : base(_IosBaseClass._newHelper)
		{
			string temp = UP_UIImage_alloc_initWithContentsOfFile_("UIImage", path);
			if (temp != null && temp.Length > 0)
			{
				_Init("UIImage", temp);
			}
			else
			{
				_uuid = null;
			}
		}

		public UIImage(CG.CGImage cgImage) : base(_IosBaseClass._newHelper)
		{
			// A null cgImage becomes an empty uuid string, matching the other constructors, and
			// leads to an unbound object on failure.
			string temp = UP_UIImage_alloc_initWithCGImage_("UIImage", cgImage != null ? cgImage.Uuid : "");
			if (temp != null && temp.Length > 0)
			{
				_Init("UIImage", temp);
			}
			else
			{
				_uuid = null;
			}
		}

		/// <summary>
		/// Orientation is sent as its integer value, so the managed UIImageOrientation enum must
		/// keep the same numbering as the native enum.
		/// </summary>
		public UIImage(CG.CGImage cgImage, float scale, UIImageOrientation orientation) : base(_IosBaseClass._newHelper)
		{
			string temp = UP_UIImage_alloc_initWithCGImage_scale_orientation_("UIImage", cgImage != null ? cgImage.Uuid : "", scale, (int)orientation);
			if (temp != null && temp.Length > 0)
			{
				_Init("UIImage", temp);
			}
			else
			{
				_uuid = null;
			}
		}

		public UIImage(Foundation.NSData data, float scale) : base(_IosBaseClass._newHelper)
		{
			string temp = UP_UIImage_alloc_initWithData_scale_("UIImage", data != null ? data.Uuid : "", scale);
			if (temp != null && temp.Length > 0)
			{
				_Init("UIImage", temp);
			}
			else
			{
				_uuid = null;
			}
		}

		#endregion

		/// <summary>
		/// Returns null only when the byte array could not be wrapped as NSData; undecodable bytes
		/// still produce a UIImage whose uuid is null, so callers should check both.
		/// </summary>
		public static UIImage FromByteArray(byte[] data)
		{
			Foundation.NSData nsData = Foundation.NSData.FromByteArray(data);
			if (nsData != null)
			{
				return new UIImage(nsData);
			} else {
				return null;
			}
		}

		/// <summary>
		/// Always encodes as PNG; if PNGRepresentation returns null, for example on an unbound
		/// image, the ToByteArray call on it throws.
		/// </summary>
		public byte[] ToByteArray()
		{
			Foundation.NSData nsData = PNGRepresentation();
			return nsData.ToByteArray();
		}

		/// <summary>
		/// Scale is handed to the CGImage conversion, and the default of 1 keeps the texture's
		/// pixel size. A null CGImage result yields null rather than an unbound UIImage.
		/// </summary>
		public static UIImage FromTexture2D(Texture2D texture, float scale = 1)
		{
			CG.CGImage cgImage = CG.CGImage.FromTexture2D(texture, scale);
			if (cgImage != null)
			{
				return new UIImage(cgImage);
			} else {
				return null;
			}
		}

		/// <summary>
		/// The CGImage holds raw pixels without orientation, so with correctOrientation the image
		/// is rotated by the angle from imageOrientation; passing false keeps the stored pixel
		/// layout, with an angle of 0.
		/// </summary>
		public Texture2D ToTexture2D(bool correctOrientation = true, float scale = 1f)
		{
			return CGImage.ToTexture2D(scale, correctOrientation ? UIImageOrientationCorrectedRotateAngleExtensions.ToCorrectedRotateAngle(imageOrientation) : 0);
		}

		/// <summary>
		/// Same orientation handling as ToTexture2D but writes into an existing texture; the bool
		/// result comes straight from the CGImage copy.
		/// </summary>
		public bool CopyToTexture2D(Texture2D texture, bool correctOrientation = true, float scale = 1f)
		{
			return CGImage.CopyToTexture2D(texture, scale, correctOrientation ? UIImageOrientationCorrectedRotateAngleExtensions.ToCorrectedRotateAngle(imageOrientation) : 0);
		}

		#region derived selectors

		/// <summary>
		/// Checks if an instance of this class or parent class implements the selector. 
		/// </summary>
		public static bool InstancesRespondToSelector(string selectorName)
		{
			return Foundation.NSObject.UP_NSObject_instancesRespondToSelector("UIImage", selectorName);
		}

		#endregion

		#region wrapper methods

		/// <summary>
		/// Apple's documentation for the UIImageJPEGRepresentation function can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImage_Class/UIImage/UIImage.html#//apple_ref/c/func/UIImageJPEGRepresentation
		/// </summary>
		public Foundation.NSData JPEGRepresentation (float compressionQuality)
		{
			// compressionQuality is passed unchanged to UIImageJPEGRepresentation, where 0 is the
			// smallest output and 1 the highest quality. The returned uuid is resolved through the
			// object cache, so a uuid that is already known maps to its existing wrapper.
			string __ret = UP_UIImage_UIImageJPEGRepresentation(this.Uuid, compressionQuality);			return _ObjectCache._Create(typeof(Foundation.NSData), __ret) as Foundation.NSData;
		}

		/// <summary>
		/// Apple's documentation for the UIImagePNGRepresentation function can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImage_Class/UIImage/UIImage.html#//apple_ref/c/func/UIImagePNGRepresentation
		/// </summary>
		public Foundation.NSData PNGRepresentation ()
		{
			string __ret = UP_UIImage_UIImagePNGRepresentation(this.Uuid);			return _ObjectCache._Create(typeof(Foundation.NSData), __ret) as Foundation.NSData;
		}
		#endregion
	}

	/// <summary>
	/// Maps an orientation to the rotation angle, in degrees, that ToTexture2D and CopyToTexture2D
	/// apply so the texture appears upright.
	/// </summary>
	public static class UIImageOrientationCorrectedRotateAngleExtensions
	{
		public static float ToCorrectedRotateAngle(this UIImageOrientation value)
		{
			// Only the Right, Down and Left orientations rotate. Every other value, including the
			// mirrored ones, falls through to 0, so mirroring is never undone here.
			switch (value) {
			// An image stored rotated Right is turned back by -90 degrees, while Left uses +90;
			// swapping the signs would leave textures turned 180 degrees from upright.
			case UIImageOrientation.Right: return -90;
			case UIImageOrientation.Down: return 180;
			case UIImageOrientation.Left: return 90;
			default: return 0;
			}
		}
	}
}
