namespace TELREVIK.Utils {

	/// <summary>
	/// A width and a height, as CGSize holds them.
	/// </summary>
	public struct Size {

		public float Width;
		public float Height;

		public Size(float width, float height) {
			Width = width;
			Height = height;
		}
	}
}
