// Stand-in for the Unity engine: the value types that TELREVIK passes to and from iOS.
namespace UnityEngine
{
	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x; this.y = y; this.width = width; this.height = height;
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x; this.y = y;
		}
	}

	public struct Matrix4x4
	{
		private float[] _cells;

		public float this[int row, int column]
		{
			get { return _cells == null ? 0 : _cells[row * 4 + column]; }
			set {
				// Copied on write, so that a copy of the struct keeps its own cells.
				float[] cells = new float[16];
				if (_cells != null) _cells.CopyTo(cells, 0);
				cells[row * 4 + column] = value;
				_cells = cells;
			}
		}
	}

	public struct Color32
	{
		public byte r, g, b, a;

		public Color32(byte r, byte g, byte b, byte a)
		{
			this.r = r; this.g = g; this.b = b; this.a = a;
		}
	}
}
