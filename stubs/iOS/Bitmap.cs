// Stand-in for the iPhone: the pixels behind an image, raw RGBA bytes, rows top-down as
// CoreGraphics keeps them.
using System;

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

        /// <summary>
        /// A new bitmap of this one drawn at the scale (nearest neighbour), then turned by the
        /// quarter-turn angle in degrees; positive angles turn counter-clockwise as seen on screen.
        /// </summary>
        public Bitmap Drawn(float scale, float angle)
        {
            int w = (int)Math.Round(Width * scale), h = (int)Math.Round(Height * scale);
            int turns = ((int)Math.Round(angle / 90) % 4 + 4) % 4;
            Bitmap drawn = turns % 2 == 0 ? new Bitmap(w, h) : new Bitmap(h, w);
            for (int y = 0; y < drawn.Height; y++)
                for (int x = 0; x < drawn.Width; x++)
                {
                    // (sx, sy): the pixel of the scaled, unturned bitmap that lands on (x, y)
                    int sx = turns == 0 ? x : turns == 1 ? w - 1 - y : turns == 2 ? w - 1 - x : y;
                    int sy = turns == 0 ? y : turns == 1 ? x : turns == 2 ? h - 1 - y : h - 1 - x;
                    Array.Copy(Rgba, ((int)(sy / scale) * Width + (int)(sx / scale)) * 4, drawn.Rgba, (y * drawn.Width + x) * 4, 4);
                }
            return drawn;
        }
    }
}
