// Stand-in for the iPhone: colours, fonts and image contexts. The stand-in is no renderer: fill,
// stroke, clip and renderInContext are accepted and leave the context's pixels as they are.
using System.Collections.Generic;
using System.Linq;

namespace iOSDevice
{
    public static partial class Device
    {
        // ---- UIColor ----

        static Obj NewColor(float red, float green, float blue, float alpha = 1)
        {
            Obj color = New("UIColor");
            color["red"] = Values.Text(red);
            color["green"] = Values.Text(green);
            color["blue"] = Values.Text(blue);
            color["alpha"] = Values.Text(alpha);
            return color;
        }

        // The pattern colours of the textured backgrounds are given as a plain colour of their tone.
        static object UP_UIColor_blackColor(Call c) { return NewColor(0, 0, 0); }
        static object UP_UIColor_blueColor(Call c) { return NewColor(0, 0, 1); }
        static object UP_UIColor_brownColor(Call c) { return NewColor(0.6f, 0.4f, 0.2f); }
        static object UP_UIColor_clearColor(Call c) { return NewColor(0, 0, 0, 0); }
        static object UP_UIColor_cyanColor(Call c) { return NewColor(0, 1, 1); }
        static object UP_UIColor_darkGrayColor(Call c) { return NewColor(1 / 3f, 1 / 3f, 1 / 3f); }
        static object UP_UIColor_darkTextColor(Call c) { return NewColor(0, 0, 0); }
        static object UP_UIColor_grayColor(Call c) { return NewColor(0.5f, 0.5f, 0.5f); }
        static object UP_UIColor_greenColor(Call c) { return NewColor(0, 1, 0); }
        static object UP_UIColor_groupTableViewBackgroundColor(Call c) { return NewColor(0.937f, 0.937f, 0.957f); }
        static object UP_UIColor_lightGrayColor(Call c) { return NewColor(2 / 3f, 2 / 3f, 2 / 3f); }
        static object UP_UIColor_lightTextColor(Call c) { return NewColor(1, 1, 1, 0.6f); }
        static object UP_UIColor_magentaColor(Call c) { return NewColor(1, 0, 1); }
        static object UP_UIColor_orangeColor(Call c) { return NewColor(1, 0.5f, 0); }
        static object UP_UIColor_purpleColor(Call c) { return NewColor(0.5f, 0, 0.5f); }
        static object UP_UIColor_redColor(Call c) { return NewColor(1, 0, 0); }
        static object UP_UIColor_scrollViewTexturedBackgroundColor(Call c) { return NewColor(0.435f, 0.443f, 0.475f); }
        static object UP_UIColor_underPageBackgroundColor(Call c) { return NewColor(0.71f, 0.722f, 0.757f); }
        static object UP_UIColor_viewFlipsideBackgroundColor(Call c) { return NewColor(0.122f, 0.129f, 0.141f); }
        static object UP_UIColor_whiteColor(Call c) { return NewColor(1, 1, 1); }
        static object UP_UIColor_yellowColor(Call c) { return NewColor(1, 1, 0); }

        /// <summary>A new colour with the same components and the alpha given.</summary>
        static object UP_UIColor_colorWithAlphaComponent_(Call c)
        {
            Obj self = c.Self;
            if (self == null) return null;
            Obj color = New(self.Class);
            foreach (KeyValuePair<string, string> p in self.Props) color[p.Key] = p.Value;
            color["alpha"] = c[1];
            return color;
        }

        static object UP_UIColor_set(Call c) { return SetContextColor(c.Self, "fillColor", "strokeColor"); }
        static object UP_UIColor_setFill(Call c) { return SetContextColor(c.Self, "fillColor"); }
        static object UP_UIColor_setStroke(Call c) { return SetContextColor(c.Self, "strokeColor"); }

        /// <summary>Makes the colour the current context's fill or stroke colour, or both.</summary>
        static object SetContextColor(Obj color, params string[] roles)
        {
            // Only image contexts begun in this stub count here: a colour set while none is open
            // is dropped. UIKit instead sets it in whatever graphics context is current, such as a
            // view's drawing context.
            if (color != null && imageContexts.Count > 0)
                foreach (string role in roles) imageContexts[imageContexts.Count - 1][role] = color.Uuid;
            return null;
        }

        // ---- UIFont: the stand-in phone's fonts ----

        static readonly Dictionary<string, string[]> fontFamilies = new Dictionary<string, string[]> {
            ["Helvetica Neue"] = new[] { "HelveticaNeue", "HelveticaNeue-Bold", "HelveticaNeue-Italic" },
            ["Courier"] = new[] { "Courier", "Courier-Bold" },
            ["Georgia"] = new[] { "Georgia", "Georgia-Bold" },
        };

        /// <summary>A font of the name and size; null when the phone has no font of that name.</summary>
        static Obj NewFont(string name, float size)
        {
            string family = fontFamilies.FirstOrDefault(f => f.Value.Contains(name)).Key;
            if (family == null) return null;
            Obj font = New("UIFont");
            font["fontName"] = name;
            font["familyName"] = family;
            font["pointSize"] = Values.Text(size);
            return font;
        }

        /// <summary>
        /// The system fonts here are HelveticaNeue faces. UIKit from iOS 9 on gives San Francisco,
        /// under a font name that starts with a dot.
        /// </summary>
        static object UP_UIFont_systemFontOfSize_(Call c) { return NewFont("HelveticaNeue", c.Float(0)); }
        static object UP_UIFont_boldSystemFontOfSize_(Call c) { return NewFont("HelveticaNeue-Bold", c.Float(0)); }
        static object UP_UIFont_italicSystemFontOfSize_(Call c) { return NewFont("HelveticaNeue-Italic", c.Float(0)); }
        static object UP_UIFont_fontWithName_size_(Call c) { return NewFont(c[0], c.Float(1)); }
        static object UP_UIFont_fontWithSize_(Call c) { return c.Self == null ? null : NewFont(c.Self["fontName"], c.Float(1)); }
        static object UP_UIFont_buttonFontSize(Call c) { return 18f; }
        static object UP_UIFont_labelFontSize(Call c) { return 17f; }
        static object UP_UIFont_smallSystemFontSize(Call c) { return 12f; }
        static object UP_UIFont_systemFontSize(Call c) { return 14f; }
        /// <summary>
        /// Only the three families in the table above are listed. A real iPhone lists many more
        /// installed families.
        /// </summary>
        static object UP_UIFont_familyNames(Call c) { return Values.Ser(fontFamilies.Keys.ToList()); }

        static object UP_UIFont_fontNamesForFamilyName_(Call c)
        {
            return Values.Ser(fontFamilies.TryGetValue(c[0] ?? "", out string[] names) ? names : new string[0]);
        }

        // ---- UIGraphics image contexts ----

        static readonly List<Obj> imageContexts = new List<Obj>();

        /// <summary>Pushes a new context on a blank bitmap of the size.</summary>
        static object UP_UIGraphics_UIGraphicsBeginImageContext(Call c)
        {
            TELREVIK.Utils.Size size = (TELREVIK.Utils.Size)c.Value(0);
            Obj context = New("CGContext");
            context.Data = new Bitmap((int)System.Math.Ceiling(size.Width), (int)System.Math.Ceiling(size.Height));
            imageContexts.Add(context);
            return null;
        }

        static object UP_UIGraphics_UIGraphicsGetCurrentContext(Call c) { return imageContexts.LastOrDefault(); }

        static object UP_UIGraphics_UIGraphicsGetImageFromCurrentImageContext(Call c)
        {
            return imageContexts.Count == 0 ? null : NewUIImage("UIImage", ((Bitmap)imageContexts[imageContexts.Count - 1].Data).Drawn(1, 0));
        }

        static object UP_UIGraphics_UIGraphicsEndImageContext(Call c)
        {
            if (imageContexts.Count > 0) imageContexts.RemoveAt(imageContexts.Count - 1);
            return null;
        }
    }
}
