using System.Runtime.InteropServices;
using UnityEngine;
using TELREVIK.Utils;
using TELREVIK.iOS.Native.CoreFoundation;
using TELREVIK.iOS.Native.Internals;

namespace TELREVIK.iOS.Native.CoreGraphics {

	/// <summary>
	/// A native CGImageRef. Pixels cross as raw RGBA bytes, rows top-down as CoreGraphics keeps
	/// them; Unity's textures keep their rows bottom-up, so each copy flips them.
	/// </summary>
	public class CGImage : CFType {

		[DllImport("__Internal")]
		private static extern string UP_CGImage_fromPixels(byte[] data, int width, int height, float scale);

		/// <summary>
		/// The serialized size of the image drawn at the scale and angle.
		/// </summary>
		[DllImport("__Internal")]
		private static extern string UP_CGImage_drawnSize(string objUuid, float scale, float angle);

		[DllImport("__Internal")]
		private static extern void UP_CGImage_toPixels(string objUuid, float scale, float angle, byte[] data, int length);

		static CGImage() { if (_CoreInit._initialized) { } }

		public CGImage(_NewHelper helper, string uuid) : base(helper) {
			_Init("CGImage", uuid);
		}

		/// <summary>
		/// Makes an image of the texture's pixels drawn at the scale; null on failure.
		/// </summary>
		public static CGImage FromTexture2D(Texture2D texture, float scale) {
			if (texture == null) {
				return null;
			}
			byte[] data = _Flip(texture.GetPixels32(), texture.width, texture.height);
			string uuid = UP_CGImage_fromPixels(data, texture.width, texture.height, scale);
			return _ObjectCache._Create(typeof(CGImage), uuid) as CGImage;
		}

		/// <summary>
		/// A new texture of the image drawn at the scale, turned by angle degrees (counter-clockwise).
		/// </summary>
		public Texture2D ToTexture2D(float scale, float angle) {
			Texture2D texture = new Texture2D(1, 1);
			return CopyToTexture2D(texture, scale, angle) ? texture : null;
		}

		/// <summary>
		/// Resizes the texture to the drawn image and copies its pixels in; false when it can't.
		/// </summary>
		public bool CopyToTexture2D(Texture2D texture, float scale, float angle) {
			if (texture == null) {
				return false;
			}
			Size size = (Size)_Serializer._Deserialize(UP_CGImage_drawnSize(Uuid, scale, angle));
			int width = (int)size.Width;
			int height = (int)size.Height;
			if (width <= 0 || height <= 0 || !texture.Resize(width, height)) {
				return false;
			}
			byte[] data = new byte[width * height * 4];
			UP_CGImage_toPixels(Uuid, scale, angle, data, data.Length);
			Color32[] pixels = new Color32[width * height];
			for (int y = 0; y < height; y++) {
				for (int x = 0; x < width; x++) {
					int i = ((height - 1 - y) * width + x) * 4;
					pixels[y * width + x] = new Color32(data[i], data[i + 1], data[i + 2], data[i + 3]);
				}
			}
			texture.SetPixels32(pixels);
			texture.Apply();
			return true;
		}

		/// <summary>
		/// Bottom-up Color32 rows to top-down RGBA bytes.
		/// </summary>
		private static byte[] _Flip(Color32[] pixels, int width, int height) {
			byte[] data = new byte[width * height * 4];
			for (int y = 0; y < height; y++) {
				for (int x = 0; x < width; x++) {
					Color32 c = pixels[(height - 1 - y) * width + x];
					int i = (y * width + x) * 4;
					data[i] = c.r;
					data[i + 1] = c.g;
					data[i + 2] = c.b;
					data[i + 3] = c.a;
				}
			}
			return data;
		}
	}
}
