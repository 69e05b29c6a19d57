// Stand-in for the iPhone: Bézier paths (UIBezierPath, and the CGPath behind one) as outlines of
// points, curves and arcs flattened, enough for bounds, the current point and containment.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

namespace iOSDevice
{
    /// <summary>A path's subpaths as points; closing one adds its first point and starts a new subpath there.</summary>
    public sealed class Outline
    {
        public List<List<Vector2>> Subpaths { get; } = new List<List<Vector2>>();

        /// <summary>The control points of the curves, which UIKit counts in the bounds.</summary>
        public List<Vector2> Controls { get; } = new List<Vector2>();

        public Outline Copy(bool reversed = false)
        {
            Outline copy = new Outline();
            foreach (List<Vector2> s in Subpaths) copy.Subpaths.Add(s.ToList());
            copy.Controls.AddRange(Controls);
            if (reversed)
            {
                copy.Subpaths.Reverse();
                copy.Subpaths.ForEach(s => s.Reverse());
            }
            return copy;
        }

        public Vector2 Current { get { return Subpaths.Count == 0 ? new Vector2(0, 0) : Subpaths[Subpaths.Count - 1].Last(); } }

        public void MoveTo(Vector2 point) { Subpaths.Add(new List<Vector2> { point }); }

        public void LineTo(Vector2 point) { if (Subpaths.Count > 0) Subpaths[Subpaths.Count - 1].Add(point); }

        public void Close()
        {
            if (Subpaths.Count == 0) return;
            Vector2 start = Subpaths[Subpaths.Count - 1][0];
            LineTo(start);
            MoveTo(start);
        }

        static Vector2 Lerp(Vector2 a, Vector2 b, float t) { return new Vector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t); }

        /// <summary>A cubic curve from the current point, flattened to 16 lines.</summary>
        public void Curve(Vector2 c1, Vector2 c2, Vector2 end)
        {
            Vector2 start = Current;
            Controls.Add(c1);
            Controls.Add(c2);
            // UIKit keeps a cubic curve exact, while this stub flattens it to 16 chords, so
            // containment near a curved edge can differ slightly from the device.
            for (int i = 1; i <= 16; i++)
            {
                float t = i / 16f;
                Vector2 ab = Lerp(start, c1, t), bc = Lerp(c1, c2, t), cd = Lerp(c2, end, t);
                LineTo(Lerp(Lerp(ab, bc, t), Lerp(bc, cd, t), t));
            }
        }

        /// <summary>A quadratic curve, drawn as the cubic curve that is the same.</summary>
        public void QuadCurve(Vector2 control, Vector2 end) { Controls.Add(control); Curve(Lerp(Current, control, 2 / 3f), Lerp(end, control, 2 / 3f), end); }

        /// <summary>
        /// An elliptic arc from angle a0 (radians) turning by sweep, positive being clockwise on the
        /// screen, flattened to 64 lines a turn, with a point at each quarter angle it passes, where
        /// it reaches its extremes. A line joins it to the current point, if any.
        /// </summary>
        public void Arc(float cx, float cy, float rx, float ry, double a0, double sweep)
        {
            // Arcs are flattened here as well, to chords of at most π/32 each, where UIKit keeps
            // them exact.
            int steps = Math.Max(1, (int)Math.Ceiling(Math.Abs(sweep) / (Math.PI / 32) - 1e-9));
            List<double> fractions = Enumerable.Range(0, steps + 1).Select(i => (double)i / steps).ToList();
            for (double q = Math.Ceiling(Math.Min(a0, a0 + sweep) / (Math.PI / 2)) * (Math.PI / 2); q < Math.Max(a0, a0 + sweep); q += Math.PI / 2)
                fractions.Add((q - a0) / sweep);
            foreach (double f in fractions.Distinct().OrderBy(f => f))
            {
                double a = a0 + sweep * f;
                Vector2 point = new Vector2(cx + rx * (float)Math.Cos(a), cy + ry * (float)Math.Sin(a));
                if (f == 0 && Subpaths.Count == 0) MoveTo(point); else LineTo(point);
            }
        }

        /// <summary>UIKit's arc: from the start to the end angle, the way clockwise says, at most one turn.</summary>
        public void Arc(Vector2 center, float radius, double start, double end, bool clockwise)
        {
            double sweep = end - start;
            if (Math.Abs(sweep) >= 2 * Math.PI) sweep = clockwise ? 2 * Math.PI : -2 * Math.PI;
            else if (clockwise && sweep < 0) sweep += 2 * Math.PI;
            else if (!clockwise && sweep > 0) sweep -= 2 * Math.PI;
            Arc(center.x, center.y, radius, radius, start, sweep);
        }

        /// <summary>A closed rectangle from its top left, clockwise, the corners whose bit is set rounded.</summary>
        public static Outline RoundedRect(Rect r, float rx, float ry, uint corners)
        {
            Outline o = new Outline();
            rx = Math.Min(rx, r.width / 2);
            ry = Math.Min(ry, r.height / 2);
            float[] xs = { r.x, r.x + r.width, r.x + r.width, r.x }, ys = { r.y, r.y, r.y + r.height, r.y + r.height };
            uint[] bits = { 1, 2, 8, 4 };
            for (int i = 0; i < 4; i++)
            {
                if ((corners & bits[i]) != 0 && rx > 0 && ry > 0) o.Arc(xs[i] + (i == 0 || i == 3 ? rx : -rx), ys[i] + (i < 2 ? ry : -ry), rx, ry, Math.PI + i * Math.PI / 2, Math.PI / 2);
                else if (o.Subpaths.Count == 0) o.MoveTo(new Vector2(xs[i], ys[i]));
                else o.LineTo(new Vector2(xs[i], ys[i]));
            }
            o.Close();
            return o;
        }

        public static Outline Oval(Rect r)
        {
            Outline o = new Outline();
            o.Arc(r.x + r.width / 2, r.y + r.height / 2, r.width / 2, r.height / 2, 0, 2 * Math.PI);
            o.Close();
            return o;
        }

        /// <summary>Applies the affine transform: x' = a x + c y + tx, y' = b x + d y + ty.</summary>
        public void Transform(float a, float b, float c, float d, float tx, float ty)
        {
            foreach (List<Vector2> s in Subpaths.Append(Controls))
                for (int i = 0; i < s.Count; i++)
                    s[i] = new Vector2(a * s[i].x + c * s[i].y + tx, b * s[i].x + d * s[i].y + ty);
        }

        public Rect Bounds()
        {
            List<Vector2> all = Subpaths.SelectMany(s => s).Concat(Controls).ToList();
            if (all.Count == 0) return new Rect(0, 0, 0, 0);
            float x = all.Min(v => v.x), y = all.Min(v => v.y);
            return new Rect(x, y, all.Max(v => v.x) - x, all.Max(v => v.y) - y);
        }

        /// <summary>
        /// Whether the point is inside the polygon of the subpaths, each closed, by the even-odd
        /// rule or the non-zero winding rule.
        /// </summary>
        public bool Contains(Vector2 pt, bool evenOdd)
        {
            // UIKit tests against the true curves, while this stub tests the flattened chords;
            // like UIKit, it treats each open subpath as closed back to its first point.
            int winding = 0, crossings = 0;
            foreach (List<Vector2> s in Subpaths)
                for (int i = 0; i < s.Count; i++)
                {
                    Vector2 a = s[i], b = s[(i + 1) % s.Count];
                    if ((a.y <= pt.y) == (b.y <= pt.y)) continue;
                    bool up = b.y > a.y;
                    float side = (b.x - a.x) * (pt.y - a.y) - (pt.x - a.x) * (b.y - a.y);
                    if (up ? side > 0 : side < 0)
                    {
                        winding += up ? 1 : -1;
                        crossings++;
                    }
                }
            return evenOdd ? crossings % 2 == 1 : winding != 0;
        }
    }

    public static partial class Device
    {
        static Outline OutlineOf(Obj path)
        {
            if (!(path.Data is Outline outline)) path.Data = outline = new Outline();
            return outline;
        }

        static Obj NewPath(string className, Outline outline)
        {
            Obj path = New(className);
            path.Data = outline;
            return path;
        }

        /// <summary>Runs a building step on the outline of the call's path.</summary>
        static object BuildPath(Call c, Action<Outline> step)
        {
            if (c.Self != null) step(OutlineOf(c.Self));
            return null;
        }

        static Vector2 PointArg(Call c, int i) { return (Vector2)c.Value(i); }

        // ---- factories ----

        static object UP_UIBezierPath_bezierPathWithRect_(Call c) { return NewPath("UIBezierPath", Outline.RoundedRect((Rect)c.Value(0), 0, 0, 0)); }
        /// <summary>
        /// UIKit draws these corners as continuous-curvature curves; this stub draws each corner as
        /// a quarter ellipse, so points near a corner can test differently.
        /// </summary>
        static object UP_UIBezierPath_bezierPathWithRoundedRect_cornerRadius_(Call c) { return NewPath("UIBezierPath", Outline.RoundedRect((Rect)c.Value(0), c.Float(1), c.Float(1), uint.MaxValue)); }
        static object UP_UIBezierPath_bezierPathWithOvalInRect_(Call c) { return NewPath("UIBezierPath", Outline.Oval((Rect)c.Value(0))); }
        static object UP_UIBezierPath_bezierPathWithCGPath_(Call c) { return c.Obj(0) == null ? null : NewPath("UIBezierPath", OutlineOf(c.Obj(0)).Copy()); }
        static object UP_UIBezierPath_bezierPathByReversingPath(Call c) { return c.Self == null ? null : NewPath("UIBezierPath", OutlineOf(c.Self).Copy(true)); }
        static object UP_UIBezierPath_get_CGPath(Call c) { return c.Self == null ? null : NewPath("CGPath", OutlineOf(c.Self).Copy()); }

        static object UP_UIBezierPath_bezierPathWithRoundedRect_byRoundingCorners_cornerRadii_(Call c)
        {
            TELREVIK.Utils.Size radii = (TELREVIK.Utils.Size)c.Value(2);
            return NewPath("UIBezierPath", Outline.RoundedRect((Rect)c.Value(0), radii.Width, radii.Height, c.UInt(1)));
        }

        static object UP_UIBezierPath_bezierPathWithArcCenter_radius_startAngle_endAngle_clockwise_(Call c)
        {
            Outline outline = new Outline();
            outline.Arc(PointArg(c, 0), c.Float(1), c.Float(2), c.Float(3), c.Bool(4));
            return NewPath("UIBezierPath", outline);
        }

        // ---- building ----

        static object UP_UIBezierPath_set_CGPath(Call c)
        {
            if (c.Self != null) c.Self.Data = c.Obj(1) == null ? new Outline() : OutlineOf(c.Obj(1)).Copy();
            return null;
        }

        static object UP_UIBezierPath_moveToPoint_(Call c) { return BuildPath(c, o => o.MoveTo(PointArg(c, 1))); }
        static object UP_UIBezierPath_addLineToPoint_(Call c) { return BuildPath(c, o => o.LineTo(PointArg(c, 1))); }
        static object UP_UIBezierPath_addCurveToPoint_controlPoint1_controlPoint2_(Call c) { return BuildPath(c, o => o.Curve(PointArg(c, 2), PointArg(c, 3), PointArg(c, 1))); }
        static object UP_UIBezierPath_addQuadCurveToPoint_controlPoint_(Call c) { return BuildPath(c, o => o.QuadCurve(PointArg(c, 2), PointArg(c, 1))); }
        static object UP_UIBezierPath_addArcWithCenter_radius_startAngle_endAngle_clockwise_(Call c) { return BuildPath(c, o => o.Arc(PointArg(c, 1), c.Float(2), c.Float(3), c.Float(4), c.Bool(5))); }
        static object UP_UIBezierPath_closePath(Call c) { return BuildPath(c, o => o.Close()); }
        static object UP_UIBezierPath_removeAllPoints(Call c) { return BuildPath(c, o => { o.Subpaths.Clear(); o.Controls.Clear(); }); }
        static object UP_UIBezierPath_appendPath_(Call c) { return c.Obj(1) == null ? null : BuildPath(c, o => { Outline other = OutlineOf(c.Obj(1)).Copy(); o.Subpaths.AddRange(other.Subpaths); o.Controls.AddRange(other.Controls); }); }

        static object UP_UIBezierPath_applyTransform_(Call c)
        {
            if (!(c.Value(1) is Dictionary<string, object> t)) return null;
            float T(string k) { return Convert.ToSingle(t[k], CultureInfo.InvariantCulture); }
            return BuildPath(c, o => o.Transform(T("a"), T("b"), T("c"), T("d"), T("tx"), T("ty")));
        }

        // ---- reading ----

        static object UP_UIBezierPath_get_empty(Call c) { return c.Self == null || OutlineOf(c.Self).Subpaths.Count == 0; }
        static object UP_UIBezierPath_get_currentPoint(Call c) { return Values.Ser(c.Self == null ? new Vector2(0, 0) : OutlineOf(c.Self).Current); }
        static object UP_UIBezierPath_get_bounds(Call c) { return Values.Ser(c.Self == null ? new Rect(0, 0, 0, 0) : OutlineOf(c.Self).Bounds()); }

        /// <summary>Containment by the path's own fill rule, usesEvenOddFillRule.</summary>
        static object UP_UIBezierPath_containsPoint_(Call c)
        {
            return c.Self != null && OutlineOf(c.Self).Contains(PointArg(c, 1), c.Self["usesEvenOddFillRule"] == "1");
        }
    }
}
