using DateTimeOffset = System.DateTimeOffset;
using Uri = System.Uri;
using UnityEngine;
using System;
using System.Runtime.InteropServices;
using TELREVIK.iOS.Native.Internals;
using System.Collections.Generic;
using CG = TELREVIK.iOS.Native.CoreGraphics;
using Foundation = TELREVIK.iOS.Native.Foundation;

///<summary>
/// An instance of UIImagePickerController allows the user to select images or movies from the camera or the platform photo library.
///<para> Apple's documentation for UIImagePickerController can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImagePickerController_Class/UIImagePickerController/UIImagePickerController.html</para>
///</summary>
namespace TELREVIK.iOS.Native.UIKit
{
	/// <summary>
	/// Wrapper over the native image picker. All state lives on the native object addressed by
	/// Uuid, so every property read is a native call rather than a cached field.
	/// </summary>
	public class UIImagePickerController : UINavigationController
	{
		/// <summary>
		/// Carries the picker's info dictionary as it was received; look values up with the key
		/// constants declared on UIImagePickerController, such as OriginalImage or EditedImage.
		/// </summary>
		public class DidFinishPickingMediaWithInfoEventArgs: EventArgs
		{
			/// <summary>
			/// Readonly only fixes the reference; the dictionary itself can still be changed by any
			/// handler, and later handlers will see those changes.
			/// </summary>
			public readonly Dictionary<object,object> info;
			public DidFinishPickingMediaWithInfoEventArgs(Dictionary<object,object> info)
			{
				this.info = info;
			}
		}

		/// <summary>
		/// Single managed delegate that fans native picker callbacks out to C# events. One instance
		/// per picker is created lazily by the event accessors.
		/// </summary>
		internal class _UIImagePickerControllerDelegate : UIImagePickerControllerDelegate
		{
			/// <summary>
			/// Multicast handler chains; null means no subscribers, and each callback checks this
			/// before raising.
			/// </summary>
			internal EventHandler<DidFinishPickingMediaWithInfoEventArgs> _DidFinishPickingMediaWithInfoHandlers = null;

			internal EventHandler<EventArgs> _DidCancelHandlers = null;

			public _UIImagePickerControllerDelegate()
				: base()
			{
			}

			/// <summary>
			/// The picker argument is forwarded as the event sender, so one handler can serve
			/// several pickers and tell them apart.
			/// </summary>
			public override void DidFinishPickingMediaWithInfo (UIImagePickerController picker, Dictionary<object,object> info)
			{
				if (_DidFinishPickingMediaWithInfoHandlers != null)
				{
					_DidFinishPickingMediaWithInfoHandlers(picker, new DidFinishPickingMediaWithInfoEventArgs(info));
				}
			}
			/// <summary>
			/// Raised with EventArgs.Empty because a cancel carries no data.
			/// </summary>
			public override void DidCancel (UIImagePickerController picker)
			{
				if (_DidCancelHandlers != null)
				{
					_DidCancelHandlers(picker, EventArgs.Empty);
				}
			}
		}

		#region Static Native Bindings

		///<summary>
		///  This key represents the edited UIImage of the picked image
		///</summary>
		public const string EditedImage = "UIImagePickerControllerEditedImage";

		///<summary>
		///  This key represents the assets library URL of the picked image or movie
		///</summary>
		public const string ReferenceURL = "UIImagePickerControllerReferenceURL";

		///<summary>
		///  This key represents the NSString of the public.movie or public.image UTI
		///</summary>
		public const string MediaType = "UIImagePickerControllerMediaType";

		///<summary>
		///  This key represents the original UIImage of the picked image
		///</summary>
		public const string OriginalImage = "UIImagePickerControllerOriginalImage";

		///<summary>
		///  This key represents the file system URL of the picked movie
		///</summary>
		public const string MediaURL = "UIImagePickerControllerMediaURL";

		///<summary>
		///  This key represents the metadata dictionary of a newly captured image
		///</summary>
		public const string MediaMetadata = "UIImagePickerControllerMediaMetadata";

		///<summary>
		///  This key represents the crop rectangle applied to the original image
		///</summary>
		public const string CropRect = "UIImagePickerControllerCropRect";

		/// <summary>
		/// Kept in a field so the delegate wrapper stays referenced from managed code for as long
		/// as the picker does, and so later subscriptions reuse the same instance.
		/// </summary>
		private _UIImagePickerControllerDelegate _Delegate;

		/// <summary>
		/// Apple's documentation for + (NSArray<NSString*> *)availableCaptureModesForCameraDevice:(UIImagePickerControllerCameraDevice)cameraDevice can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImagePickerController_Class/UIImagePickerController/UIImagePickerController.html#//apple_ref/occ/clm/UIImagePickerController/availableCaptureModesForCameraDevice:
		///(telrevik)pattern:enum
		/// </summary>
		[DllImport("__Internal")]
		protected extern static string UP_UIImagePickerController_availableCaptureModesForCameraDevice_( uint cameraDevice);
		/// <summary>
		/// Apple's documentation for + (NSArray<NSString*> *)availableMediaTypesForSourceType:(UIImagePickerControllerSourceType)sourceType can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImagePickerController_Class/UIImagePickerController/UIImagePickerController.html#//apple_ref/occ/clm/UIImagePickerController/availableMediaTypesForSourceType:
		///(telrevik)pattern:enum
		/// </summary>
		[DllImport("__Internal")]
		protected extern static string UP_UIImagePickerController_availableMediaTypesForSourceType_( uint sourceType);
		/// <summary>
		/// Apple's documentation for + (BOOL)isCameraDeviceAvailable:(UIImagePickerControllerCameraDevice)cameraDevice can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImagePickerController_Class/UIImagePickerController/UIImagePickerController.html#//apple_ref/occ/clm/UIImagePickerController/isCameraDeviceAvailable:
		///(telrevik)pattern:enum
		/// </summary>
		[DllImport("__Internal")]
		protected extern static bool UP_UIImagePickerController_isCameraDeviceAvailable_( uint cameraDevice);
		/// <summary>
		/// Apple's documentation for + (BOOL)isFlashAvailableForCameraDevice:(UIImagePickerControllerCameraDevice)cameraDevice can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImagePickerController_Class/UIImagePickerController/UIImagePickerController.html#//apple_ref/occ/clm/UIImagePickerController/isFlashAvailableForCameraDevice:
		///(telrevik)pattern:enum
		/// </summary>
		[DllImport("__Internal")]
		protected extern static bool UP_UIImagePickerController_isFlashAvailableForCameraDevice_( uint cameraDevice);
		/// <summary>
		/// Apple's documentation for + (BOOL)isSourceTypeAvailable:(UIImagePickerControllerSourceType)sourceType can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImagePickerController_Class/UIImagePickerController/UIImagePickerController.html#//apple_ref/occ/clm/UIImagePickerController/isSourceTypeAvailable:
		///(telrevik)pattern:enum
		/// </summary>
		[DllImport("__Internal")]
		protected extern static bool UP_UIImagePickerController_isSourceTypeAvailable_( uint sourceType);
		/// <summary>
		/// Apple's get documentation for BOOL allowsEditing  property can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImagePickerController_Class/UIImagePickerController/UIImagePickerController.html#//apple_ref/occ/instp/UIImagePickerController/allowsEditing
		/// </summary>
		[DllImport("__Internal")]
		protected extern static bool UP_UIImagePickerController_get_allowsEditing( string objUuid);
		/// <summary>
		/// Apple's set documentation for BOOL allowsEditing  property can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImagePickerController_Class/UIImagePickerController/UIImagePickerController.html#//apple_ref/occ/instp/UIImagePickerController/allowsEditing
		/// </summary>
		[DllImport("__Internal")]
		protected extern static void UP_UIImagePickerController_set_allowsEditing( string objUuid, bool value);
		/// <summary>
		/// Apple's get documentation for BOOL allowsImageEditing  property can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImagePickerController_Class/UIImagePickerController/UIImagePickerController.html#//apple_ref/occ/instp/UIImagePickerController/allowsImageEditing
		/// </summary>
		[DllImport("__Internal")]
		protected extern static bool UP_UIImagePickerController_get_allowsImageEditing( string objUuid);
		/// <summary>
		/// Apple's set documentation for BOOL allowsImageEditing  property can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImagePickerController_Class/UIImagePickerController/UIImagePickerController.html#//apple_ref/occ/instp/UIImagePickerController/allowsImageEditing
		/// </summary>
		[DllImport("__Internal")]
		protected extern static void UP_UIImagePickerController_set_allowsImageEditing( string objUuid, bool value);
		/// <summary>
		/// Apple's get documentation for UIImagePickerControllerCameraCaptureMode cameraCaptureMode  property can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImagePickerController_Class/UIImagePickerController/UIImagePickerController.html#//apple_ref/occ/instp/UIImagePickerController/cameraCaptureMode
		/// </summary>
		///(telrevik)pattern:enum
		[DllImport("__Internal")]
		protected extern static uint UP_UIImagePickerController_get_cameraCaptureMode( string objUuid);
		/// <summary>
		/// Apple's set documentation for UIImagePickerControllerCameraCaptureMode cameraCaptureMode  property can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImagePickerController_Class/UIImagePickerController/UIImagePickerController.html#//apple_ref/occ/instp/UIImagePickerController/cameraCaptureMode
		/// </summary>
		///(telrevik)pattern:enum
		[DllImport("__Internal")]
		protected extern static void UP_UIImagePickerController_set_cameraCaptureMode( string objUuid, uint value);
		/// <summary>
		/// Apple's get documentation for UIImagePickerControllerCameraDevice cameraDevice  property can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImagePickerController_Class/UIImagePickerController/UIImagePickerController.html#//apple_ref/occ/instp/UIImagePickerController/cameraDevice
		/// </summary>
		///(telrevik)pattern:enum
		[DllImport("__Internal")]
		protected extern static uint UP_UIImagePickerController_get_cameraDevice( string objUuid);
		/// <summary>
		/// Apple's set documentation for UIImagePickerControllerCameraDevice cameraDevice  property can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImagePickerController_Class/UIImagePickerController/UIImagePickerController.html#//apple_ref/occ/instp/UIImagePickerController/cameraDevice
		/// </summary>
		///(telrevik)pattern:enum
		[DllImport("__Internal")]
		protected extern static void UP_UIImagePickerController_set_cameraDevice( string objUuid, uint value);
		/// <summary>
		/// Apple's get documentation for UIImagePickerControllerCameraFlashMode cameraFlashMode  property can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImagePickerController_Class/UIImagePickerController/UIImagePickerController.html#//apple_ref/occ/instp/UIImagePickerController/cameraFlashMode
		/// </summary>
		///(telrevik)pattern:enum
		[DllImport("__Internal")]
		protected extern static int UP_UIImagePickerController_get_cameraFlashMode( string objUuid);
		/// <summary>
		/// Apple's set documentation for UIImagePickerControllerCameraFlashMode cameraFlashMode  property can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImagePickerController_Class/UIImagePickerController/UIImagePickerController.html#//apple_ref/occ/instp/UIImagePickerController/cameraFlashMode
		/// </summary>
		///(telrevik)pattern:enum
		[DllImport("__Internal")]
		protected extern static void UP_UIImagePickerController_set_cameraFlashMode( string objUuid, int value);
		/// <summary>
		/// Apple's get documentation for UIView* cameraOverlayView  property can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImagePickerController_Class/UIImagePickerController/UIImagePickerController.html#//apple_ref/occ/instp/UIImagePickerController/cameraOverlayView
		/// </summary>
		[DllImport("__Internal")]
		protected extern static string UP_UIImagePickerController_get_cameraOverlayView( string objUuid);
		/// <summary>
		/// Apple's set documentation for UIView* cameraOverlayView  property can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImagePickerController_Class/UIImagePickerController/UIImagePickerController.html#//apple_ref/occ/instp/UIImagePickerController/cameraOverlayView
		/// </summary>
		[DllImport("__Internal")]
		protected extern static void UP_UIImagePickerController_set_cameraOverlayView( string objUuid, string value);
		/// <summary>
		/// Apple's get documentation for CGAffineTransform cameraViewTransform  property can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImagePickerController_Class/UIImagePickerController/UIImagePickerController.html#//apple_ref/occ/instp/UIImagePickerController/cameraViewTransform
		/// </summary>
		///(telrevik)pattern:struct
		[DllImport("__Internal")]
		protected extern static string UP_UIImagePickerController_get_cameraViewTransform( string objUuid);
		/// <summary>
		/// Apple's set documentation for CGAffineTransform cameraViewTransform  property can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImagePickerController_Class/UIImagePickerController/UIImagePickerController.html#//apple_ref/occ/instp/UIImagePickerController/cameraViewTransform
		/// </summary>
		///(telrevik)pattern:struct
		[DllImport("__Internal")]
		protected extern static void UP_UIImagePickerController_set_cameraViewTransform( string objUuid, string value);
		/// <summary>
		/// Apple's get documentation for id&lt;UIImagePickerControllerDelegate&gt; delegate property can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImagePickerController_Class/UIImagePickerController/UIImagePickerController.html#//apple_ref/occ/instp/UIImagePickerController/delegate
		/// </summary>
		[DllImport("__Internal")]
		protected extern static string UP_UIImagePickerController_get_delegate( string objUuid);
		/// <summary>
		/// Apple's set documentation for id&lt;UIImagePickerControllerDelegate&gt; delegate property can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImagePickerController_Class/UIImagePickerController/UIImagePickerController.html#//apple_ref/occ/instp/UIImagePickerController/delegate
		/// </summary>
		[DllImport("__Internal")]
		protected extern static void UP_UIImagePickerController_set_delegate( string objUuid, string value);
		/// <summary>
		/// Apple's get documentation for NSArray<NSString*> * mediaTypes  property can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImagePickerController_Class/UIImagePickerController/UIImagePickerController.html#//apple_ref/occ/instp/UIImagePickerController/mediaTypes
		/// </summary>
		[DllImport("__Internal")]
		protected extern static string UP_UIImagePickerController_get_mediaTypes( string objUuid);
		/// <summary>
		/// Apple's set documentation for NSArray<NSString*> * mediaTypes  property can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImagePickerController_Class/UIImagePickerController/UIImagePickerController.html#//apple_ref/occ/instp/UIImagePickerController/mediaTypes
		/// </summary>
		[DllImport("__Internal")]
		protected extern static void UP_UIImagePickerController_set_mediaTypes( string objUuid, string value);
		/// <summary>
		/// Apple's get documentation for BOOL showsCameraControls  property can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImagePickerController_Class/UIImagePickerController/UIImagePickerController.html#//apple_ref/occ/instp/UIImagePickerController/showsCameraControls
		/// </summary>
		[DllImport("__Internal")]
		protected extern static bool UP_UIImagePickerController_get_showsCameraControls( string objUuid);
		/// <summary>
		/// Apple's set documentation for BOOL showsCameraControls  property can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImagePickerController_Class/UIImagePickerController/UIImagePickerController.html#//apple_ref/occ/instp/UIImagePickerController/showsCameraControls
		/// </summary>
		[DllImport("__Internal")]
		protected extern static void UP_UIImagePickerController_set_showsCameraControls( string objUuid, bool value);
		/// <summary>
		/// Apple's get documentation for UIImagePickerControllerSourceType sourceType  property can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImagePickerController_Class/UIImagePickerController/UIImagePickerController.html#//apple_ref/occ/instp/UIImagePickerController/sourceType
		/// </summary>
		///(telrevik)pattern:enum
		[DllImport("__Internal")]
		protected extern static uint UP_UIImagePickerController_get_sourceType( string objUuid);
		/// <summary>
		/// Apple's set documentation for UIImagePickerControllerSourceType sourceType  property can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImagePickerController_Class/UIImagePickerController/UIImagePickerController.html#//apple_ref/occ/instp/UIImagePickerController/sourceType
		/// </summary>
		///(telrevik)pattern:enum
		[DllImport("__Internal")]
		protected extern static void UP_UIImagePickerController_set_sourceType( string objUuid, uint value);
		/// <summary>
		/// Apple's get documentation for NSTimeInterval videoMaximumDuration  property can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImagePickerController_Class/UIImagePickerController/UIImagePickerController.html#//apple_ref/occ/instp/UIImagePickerController/videoMaximumDuration
		/// </summary>
		///(telrevik)pattern:typedef
		[DllImport("__Internal")]
		protected extern static double UP_UIImagePickerController_get_videoMaximumDuration( string objUuid);
		/// <summary>
		/// Apple's set documentation for NSTimeInterval videoMaximumDuration  property can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImagePickerController_Class/UIImagePickerController/UIImagePickerController.html#//apple_ref/occ/instp/UIImagePickerController/videoMaximumDuration
		/// </summary>
		///(telrevik)pattern:typedef
		[DllImport("__Internal")]
		protected extern static void UP_UIImagePickerController_set_videoMaximumDuration( string objUuid, double value);
		/// <summary>
		/// Apple's get documentation for UIImagePickerControllerQualityType videoQuality  property can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImagePickerController_Class/UIImagePickerController/UIImagePickerController.html#//apple_ref/occ/instp/UIImagePickerController/videoQuality
		/// </summary>
		///(telrevik)pattern:enum
		[DllImport("__Internal")]
		protected extern static uint UP_UIImagePickerController_get_videoQuality( string objUuid);
		/// <summary>
		/// Apple's set documentation for UIImagePickerControllerQualityType videoQuality  property can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImagePickerController_Class/UIImagePickerController/UIImagePickerController.html#//apple_ref/occ/instp/UIImagePickerController/videoQuality
		/// </summary>
		///(telrevik)pattern:enum
		[DllImport("__Internal")]
		protected extern static void UP_UIImagePickerController_set_videoQuality( string objUuid, uint value);
		/// <summary>
		/// Apple's documentation for - (BOOL)startVideoCapture can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImagePickerController_Class/UIImagePickerController/UIImagePickerController.html#//apple_ref/occ/instm/UIImagePickerController/startVideoCapture
		/// </summary>
		[DllImport("__Internal")]
		protected extern static bool UP_UIImagePickerController_startVideoCapture( string objUuid);
		/// <summary>
		/// Apple's documentation for - (void)stopVideoCapture can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImagePickerController_Class/UIImagePickerController/UIImagePickerController.html#//apple_ref/occ/instm/UIImagePickerController/stopVideoCapture
		/// </summary>
		[DllImport("__Internal")]
		protected extern static void UP_UIImagePickerController_stopVideoCapture( string objUuid);
		/// <summary>
		/// Apple's documentation for - (void)takePicture can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImagePickerController_Class/UIImagePickerController/UIImagePickerController.html#//apple_ref/occ/instm/UIImagePickerController/takePicture
		/// </summary>
		[DllImport("__Internal")]
		protected extern static void UP_UIImagePickerController_takePicture( string objUuid);
		#endregion

		#region events

		///<summary>
		///  Raised when the user has picked a still image or movie.
		///</summary>
		public event EventHandler<DidFinishPickingMediaWithInfoEventArgs> DidFinishPickingMediaWithInfo
		{
			// Order matters: the delegate must exist before it can be assigned, and it must be
			// installed as the native delegate so the callbacks reach the handlers added below.
			add
			{
				if (_Delegate == null)
				{
					_Delegate = new _UIImagePickerControllerDelegate();
				}
				// Reading Delegate queries the native side and resolves it through the object
				// cache; the reference comparison holds only if the cache returns this same
				// wrapper, so the native setter runs only when another delegate is installed.
				if (!object.ReferenceEquals(Delegate, _Delegate))
				{
					// Assigning this replaces any delegate set earlier through the Delegate
					// property, so mixing events with a custom delegate means the last one
					// assigned wins.
					Delegate = _Delegate;
				}
				_Delegate._DidFinishPickingMediaWithInfoHandlers += value;
			}
			// Removing the last handler leaves the delegate installed on the native picker;
			// callbacks still arrive but are dropped because the chain is null.
			remove
			{
				if (_Delegate != null)
				{
					_Delegate._DidFinishPickingMediaWithInfoHandlers -= value;
				}
			}
		}

		///<summary>
		///  Raised when the user has cancelled the pick operation.
		///</summary>
		public event EventHandler<EventArgs> DidCancel
		{
			// Mirrors the DidFinishPickingMediaWithInfo accessor; both events share one delegate,
			// so subscribing to either installs it for both.
			add
			{
				if (_Delegate == null)
				{
					_Delegate = new _UIImagePickerControllerDelegate();
				}
				if (!object.ReferenceEquals(Delegate, _Delegate))
				{
					Delegate = _Delegate;
				}
				_Delegate._DidCancelHandlers += value;
			}
			// Removing a handler never uninstalls the delegate, matching the other event.
			remove
			{
				if (_Delegate != null)
				{
					_Delegate._DidCancelHandlers -= value;
				}
			}
		}

		#endregion

		/// <summary>
		/// Same initialization trigger as in UIImage; the empty conditional is there only to touch
		/// _CoreInit before any native binding is used.
		/// </summary>
		static UIImagePickerController()
		{
			if (_CoreInit._initialized) {}
		}

		public UIImagePickerController(_IosBaseClass._NewHelper helper) : base(helper) {}

		/// <summary>
		/// Binds to an existing native picker by uuid without allocating; events subscribed later
		/// will replace that picker's delegate.
		/// </summary>
		public UIImagePickerController(_IosBaseClass._NewHelper helper, string uuid) : base(helper)
		{
			_Init("UIImagePickerController", uuid);
		}

		/// <summary>
		/// A failed native allocation leaves the uuid null instead of throwing, so check
		/// ClassExists or the uuid before presenting.
		/// </summary>
		public UIImagePickerController () : base(_IosBaseClass._newHelper)
		{
			string temp = _IosBaseClass.UP_NSObject_alloc_init("UIImagePickerController");
			if (temp != null && temp.Length > 0)
			{
				_Init("UIImagePickerController", temp);
			}
			else
			{
				_uuid = null;
			}
		}

		/// <summary>
		/// True when the native runtime reports that UIImagePickerController instances respond to
		/// init, which is used as a test that the class is present.
		/// </summary>
		public static bool ClassExists	{ get { return InstancesRespondToSelector("init"); } }

		///<summary>
		///  Determines whether the user is allowed to edit a picked still image or movie. Default is NO.
		///</summary>
		public virtual bool allowsEditing
		{
			get { return UP_UIImagePickerController_get_allowsEditing(Uuid); }
			set { UP_UIImagePickerController_set_allowsEditing(Uuid, value); }
		}

		///<summary>
		///  Specifies whether or not the Edit View is presented after an image is picked. Default is NO.
		///</summary>
		public virtual bool allowsImageEditing
		{
			get { return UP_UIImagePickerController_get_allowsImageEditing(Uuid); }
			set { UP_UIImagePickerController_set_allowsImageEditing(Uuid, value); }
		}

		///<summary>
		///  Specifies whether the camera captures still images or movies.
		///</summary>
		public virtual UIImagePickerControllerCameraCaptureMode cameraCaptureMode
		{
			get {
			return (UIImagePickerControllerCameraCaptureMode)UP_UIImagePickerController_get_cameraCaptureMode(Uuid);
			}
			set { UP_UIImagePickerController_set_cameraCaptureMode(Uuid, (uint)value); }
		}

		///<summary>
		///  The camera used by the image picker.
		///</summary>
		public virtual UIImagePickerControllerCameraDevice cameraDevice
		{
			get {
			return (UIImagePickerControllerCameraDevice)UP_UIImagePickerController_get_cameraDevice(Uuid);
			}
			set { UP_UIImagePickerController_set_cameraDevice(Uuid, (uint)value); }
		}

		///<summary>
		///  The flash mode used by the active camera.
		///</summary>
		public virtual UIImagePickerControllerCameraFlashMode cameraFlashMode
		{
			get {
			return (UIImagePickerControllerCameraFlashMode)UP_UIImagePickerController_get_cameraFlashMode(Uuid);
			}
			set { UP_UIImagePickerController_set_cameraFlashMode(Uuid, (int)value); }
		}

		///<summary>
		///  when added, this view is placed on top of the preview.
		///</summary>
		public virtual UIView cameraOverlayView
		{
			get {
			string __ret = UP_UIImagePickerController_get_cameraOverlayView(Uuid);			return _ObjectCache._Create(typeof(UIView), __ret) as UIView;
			}
			// Null is sent as an empty uuid string to clear the overlay on the native side.
			set { UP_UIImagePickerController_set_cameraOverlayView(Uuid, value != null ? value.Uuid : ""); }
		}

		///<summary>
		///  adjust the default preview
		///</summary>
		public virtual Matrix4x4 cameraViewTransform
		{
			// The native CGAffineTransform travels as a serialized string and comes back as a
			// Unity Matrix4x4, so the setter must round-trip through the same serializer format.
			get { return (Matrix4x4)_Serializer._Deserialize(UP_UIImagePickerController_get_cameraViewTransform(Uuid)); }
			set { UP_UIImagePickerController_set_cameraViewTransform(Uuid, _Serializer._Serialize(value)); }
		}

		public virtual UIImagePickerControllerDelegate Delegate
		{
			get {
			// The wrapper is resolved through the object cache; the event accessors rely on
			// getting the same instance back for their reference comparison.
			string __ret = UP_UIImagePickerController_get_delegate(Uuid);			return _ObjectCache._Create(typeof(UIImagePickerControllerDelegate), __ret) as UIImagePickerControllerDelegate;
			}
			// Null is sent as an empty uuid string to clear the delegate. Setting this directly
			// detaches the event wrapper until the next event subscription reinstalls it.
			set { UP_UIImagePickerController_set_delegate(Uuid, value != null ? value.Uuid : ""); }
		}

		///<summary>
		///  Determines which types of media the user may choose with this picker, such as public.image or public.movie. Use AvailableMediaTypes to find out which media types are available for a given source type.
		///</summary>
		public virtual object[] mediaTypes
		{
			// Returns null if the serialized value is not an array; the entries are the media type
			// strings.
			get { return _Serializer._Deserialize(UP_UIImagePickerController_get_mediaTypes(Uuid)) as object[]; }
			set { UP_UIImagePickerController_set_mediaTypes(Uuid, _Serializer._Serialize(value)); }
		}

		///<summary>
		///  This property controls whether the built-in camera controls are displayed when the source type is UIImagePickerControllerSourceTypeCamera.The default value is YES.
		///</summary>
		public virtual bool showsCameraControls
		{
			get { return UP_UIImagePickerController_get_showsCameraControls(Uuid); }
			set { UP_UIImagePickerController_set_showsCameraControls(Uuid, value); }
		}

		///<summary>
		///  Constants to control authorized source type for image picking
		///</summary>
		public virtual UIImagePickerControllerSourceType sourceType
		{
			get {
			return (UIImagePickerControllerSourceType)UP_UIImagePickerController_get_sourceType(Uuid);
			}
			set { UP_UIImagePickerController_set_sourceType(Uuid, (uint)value); }
		}

		///<summary>
		///  The maximum duration, in seconds, for a video recording.
		///</summary>
		public virtual double videoMaximumDuration
		{
			get { return UP_UIImagePickerController_get_videoMaximumDuration(Uuid); }
			set { UP_UIImagePickerController_set_videoMaximumDuration(Uuid, value); }
		}

		///<summary>
		///  Constants to control the picked movie quality
		///</summary>
		public virtual UIImagePickerControllerQualityType videoQuality
		{
			get {
			return (UIImagePickerControllerQualityType)UP_UIImagePickerController_get_videoQuality(Uuid);
			}
			set { UP_UIImagePickerController_set_videoQuality(Uuid, (uint)value); }
		}

		#region derived selectors

		/// <summary>
		/// Checks if an instance of this class or parent class implements the selector. 
		/// </summary>
		public static bool InstancesRespondToSelector(string selectorName)
		{
			return Foundation.NSObject.UP_NSObject_instancesRespondToSelector("UIImagePickerController", selectorName);
		}

		#endregion

		#region wrapper methods
		///<summary>
		///  Array of the capture modes available for the camera device.
		///</summary>
		public static object[] AvailableCaptureModes (UIImagePickerControllerCameraDevice cameraDevice)
		{
			// Capture modes come back as a serialized array and are cast to object[]; a result
			// that is not an array yields null.
			return _Serializer._Deserialize(UP_UIImagePickerController_availableCaptureModesForCameraDevice_((uint)cameraDevice)) as object[];
		}
		///<summary>
		///  Array of NSStrings defining the supported media types.
		///</summary>
		public static object[] AvailableMediaTypes (UIImagePickerControllerSourceType sourceType)
		{
			// Check these values before setting mediaTypes for a given source type; a result that
			// is not an array yields null.
			return _Serializer._Deserialize(UP_UIImagePickerController_availableMediaTypesForSourceType_((uint)sourceType)) as object[];
		}
		/// <summary>
		/// Apple's documentation for isCameraDeviceAvailable: can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImagePickerController_Class/UIImagePickerController/UIImagePickerController.html#//apple_ref/occ/clm/UIImagePickerController/isCameraDeviceAvailable:
		/// </summary>
		public static bool IsCameraDeviceAvailable (UIImagePickerControllerCameraDevice cameraDevice)
		{
			return UP_UIImagePickerController_isCameraDeviceAvailable_((uint)cameraDevice);
		}
		/// <summary>
		/// Apple's documentation for isFlashAvailableForCameraDevice: can be found here: http://developer.apple.com/library/ios/#documentation/UIKit/Reference/UIImagePickerController_Class/UIImagePickerController/UIImagePickerController.html#//apple_ref/occ/clm/UIImagePickerController/isFlashAvailableForCameraDevice:
		/// </summary>
		public static bool IsFlashAvailable (UIImagePickerControllerCameraDevice cameraDevice)
		{
			return UP_UIImagePickerController_isFlashAvailableForCameraDevice_((uint)cameraDevice);
		}
		/// <summary>
		/// Check this before choosing the camera or library source, since devices without a camera
		/// report false for the camera source.
		/// </summary>
		public static bool IsSourceTypeAvailable (UIImagePickerControllerSourceType sourceType)
		{
			return UP_UIImagePickerController_isSourceTypeAvailable_((uint)sourceType);
		}
		/// <summary>
		/// The returned bool reports whether the native picker accepted the request to start
		/// recording.
		/// </summary>
		public virtual bool StartVideoCapture ()
		{
			return UP_UIImagePickerController_startVideoCapture(Uuid);
		}
		public virtual void StopVideoCapture ()
		{
			UP_UIImagePickerController_stopVideoCapture(Uuid);
		}
		/// <summary>
		/// Captures a still image through the picker; the result arrives later through
		/// DidFinishPickingMediaWithInfo, not as a return value.
		/// </summary>
		public virtual void TakePicture ()
		{
			UP_UIImagePickerController_takePicture(Uuid);
		}
		#endregion
	}
}
