// Stand-in for the iPhone: the pixels behind an image, raw RGBA bytes, rows top-down as
// CoreGraphics keeps them.
namespace iOSDevice
{
    public sealed class Bitmap
    {
        public Bitmap(int width, int height, byte[] rgba = null)
        {
            Width = width;
            Height = height;
            Rgba = rgba ?? new byte[width * height * 4];
        }

        public int Width { get; }
        public int Height { get; }
        public byte[] Rgba { get; }
    }
}
