// Stand-in for the iPhone: images (UIImage, CGImage) as raw RGBA pixels, their PNG and JPEG forms,
// and image views.
using System;
using System.IO;
using System.Runtime.InteropServices;
using StbImageSharp;
using StbImageWriteSharp;
using TELREVIK.Utils;

namespace iOSDevice
{
    public static partial class Device
    {
        /// <summary>A new image object of the class, with the bitmap behind it; null without one.</summary>
        static Obj NewImage(string className, Bitmap bitmap)
        {
            if (bitmap == null) return null;
            Obj image = New(className);
            image.Data = bitmap;
            return image;
        }

        static Obj NewUIImage(string className, Bitmap bitmap, float scale = 1, int orientation = 0)
        {
            Obj image = NewImage(className, bitmap);
            if (image == null) return null;
            image["scale"] = Values.Text(scale);
            image["imageOrientation"] = orientation.ToString();
            return image;
        }

        /// <summary>PNG or JPEG bytes decoded to a bitmap; null when they are no image.</summary>
        static Bitmap DecodeImage(byte[] bytes)
        {
            if (bytes == null) return null;
            try
            {
                ImageResult result = ImageResult.FromMemory(bytes, StbImageSharp.ColorComponents.RedGreenBlueAlpha);
                return new Bitmap(result.Width, result.Height, result.Data);
            }
            catch (Exception) { return null; }
        }

        /// <summary>The image's pixels as a new NSData (its Data a byte[]), PNG when quality is null, else JPEG.</summary>
        static Obj EncodeImage(Obj image, float? quality)
        {
            if (!(image?.Data is Bitmap b)) return null;
            MemoryStream stream = new MemoryStream();
            ImageWriter writer = new ImageWriter();
            if (quality == null) writer.WritePng(b.Rgba, b.Width, b.Height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, stream);
            else writer.WriteJpg(b.Rgba, b.Width, b.Height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, stream, (int)Math.Clamp(quality.Value * 100, 1, 100));
            Obj data = New("NSData");
            data.Data = stream.ToArray();
            return data;
        }

        // ---- CGImage ----

        static object UP_CGImage_fromPixels(Call c)
        {
            int width = c.Int(1), height = c.Int(2);
            if (width <= 0 || height <= 0) return null;
            byte[] rgba = new byte[width * height * 4];
            Marshal.Copy(c.Ptr(0), rgba, 0, rgba.Length);
            return NewImage("CGImage", new Bitmap(width, height, rgba).Drawn(c.Float(3), 0));
        }

        static object UP_CGImage_drawnSize(Call c)
        {
            Bitmap drawn = (c.Self?.Data as Bitmap)?.Drawn(c.Float(1), c.Float(2));
            return Values.Ser(drawn == null ? new Size(0, 0) : new Size(drawn.Width, drawn.Height));
        }

        static object UP_CGImage_toPixels(Call c)
        {
            Bitmap drawn = (c.Self?.Data as Bitmap)?.Drawn(c.Float(1), c.Float(2));
            if (drawn != null) Marshal.Copy(drawn.Rgba, 0, c.Ptr(3), Math.Min(c.Int(4), drawn.Rgba.Length));
            return null;
        }

        // ---- UIImage ----

        static object UP_UIImage_alloc_initWithCGImage_(Call c)
        {
            Obj image = NewUIImage(c[0], c.Obj(1)?.Data as Bitmap);
            if (image != null) image["CGImage"] = c[1];
            return image;
        }

        static object UP_UIImage_alloc_initWithCGImage_scale_orientation_(Call c)
        {
            Obj image = NewUIImage(c[0], c.Obj(1)?.Data as Bitmap, c.Float(2), c.Int(3));
            if (image != null) image["CGImage"] = c[1];
            return image;
        }

        static object UP_UIImage_alloc_initWithData_(Call c) { return NewUIImage(c[0], DecodeImage(c.Obj(1)?.Data as byte[])); }
        static object UP_UIImage_alloc_initWithData_scale_(Call c) { return NewUIImage(c[0], DecodeImage(c.Obj(1)?.Data as byte[]), c.Float(2)); }
        static object UP_UIImage_alloc_initWithContentsOfFile_(Call c) { return File.Exists(c[1]) ? NewUIImage(c[0], DecodeImage(File.ReadAllBytes(c[1]))) : null; }
        static object UP_UIImage_UIImagePNGRepresentation(Call c) { return EncodeImage(c.Obj(0), null); }
        static object UP_UIImage_UIImageJPEGRepresentation(Call c) { return EncodeImage(c.Obj(0), c.Float(1)); }

        /// <summary>The size in points: pixels over scale, width and height swapped when turned a quarter.</summary>
        static object UP_UIImage_get_size(Call c)
        {
            Obj image = c.Self;
            if (!(image?.Data is Bitmap b)) return Values.Ser(new Size(0, 0));
            float scale = image["scale"] == null ? 1 : float.Parse(image["scale"], System.Globalization.CultureInfo.InvariantCulture);
            bool quarter = image["imageOrientation"] is "2" or "3" or "6" or "7";
            return Values.Ser(new Size((quarter ? b.Height : b.Width) / scale, (quarter ? b.Width : b.Height) / scale));
        }

        /// <summary>The image's CGImage, made on first read for an image built from other pixels.</summary>
        static object UP_UIImage_get_CGImage(Call c)
        {
            Obj image = c.Self;
            if (image == null) return null;
            Obj cg = Find(image["CGImage"]) ?? NewImage("CGImage", image.Data as Bitmap);
            image["CGImage"] = cg?.Uuid;
            return cg;
        }

        // ---- UIImageView ----

        static object UP_UIImageView_startAnimating(Call c)
        {
            // This stub only records a flag. UIKit goes further and cycles the view's image
            // through its animationImages while animating.
            if (c.Self != null) c.Self["animating"] = "1";
            return null;
        }

        static object UP_UIImageView_stopAnimating(Call c)
        {
            if (c.Self != null) c.Self["animating"] = "0";
            return null;
        }
    }
}
