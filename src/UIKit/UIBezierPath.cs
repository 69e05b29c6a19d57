/*
 * Wraps a native Bezier path object so managed code can build, query and draw shapes. Each call
 * goes to an extern in the statically linked "__Internal" code, together with the wrapper's uuid.
 * Geometric values such as Vector2, Rect, Size and Matrix4x4 are turned into strings by
 * _Serializer before they cross, and returned geometry is deserialized and unboxed. Static
 * factories and BezierPathByReversingPath get back a uuid, which _ObjectCache turns into a managed
 * wrapper. A path gets a start point from MoveToPoint, then line, curve or arc segments, and an
 * optional ClosePath. It is then drawn with Fill or Stroke, or used as a clip with AddClip.
 */
using TELREVIK.iOS.Native.Internals;

namespace TELREVIK.iOS.Native.UIKit
{
	/*
		Native client interface for UIBezierPath.
	*/
	
	
	public class UIBezierPath : TELREVIK.iOS.Native.Foundation.NSObject
	{
		/// <summary>
		/// Factory externs return the new native path's uuid as a string; value-type arguments
		/// arrive already serialized by the managed overloads.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern string
			UP_UIBezierPath_bezierPath();
		
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern string
			UP_UIBezierPath_bezierPathWithArcCenter_radius_startAngle_endAngle_clockwise_(string center, float radius, float startAngle, float endAngle, bool clockwise);
		
		/// <summary>
		/// The CGPath argument is a uuid string; the managed caller sends an empty string in place
		/// of a null path.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern string
			UP_UIBezierPath_bezierPathWithCGPath_(string CGPath);
		
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern string
			UP_UIBezierPath_bezierPathWithOvalInRect_(string rect);
		
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern string
			UP_UIBezierPath_bezierPathWithRect_(string rect);
		
		/// <summary>
		/// corners crosses as uint, while the other enum arguments in this class cross as int.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern string
			UP_UIBezierPath_bezierPathWithRoundedRect_byRoundingCorners_cornerRadii_(string rect, uint corners, string cornerRadii);
		
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern string
			UP_UIBezierPath_bezierPathWithRoundedRect_cornerRadius_(string rect, float cornerRadius);
		
		/// <summary>
		/// Returns the bounds as a serialized string, which the bounds property deserializes.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern string
			UP_UIBezierPath_get_bounds(string objUuid);
		
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern string
			UP_UIBezierPath_get_CGPath(string objUuid);
			
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern void
			UP_UIBezierPath_set_CGPath(string objUuid, string value);
		
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern string
			UP_UIBezierPath_get_currentPoint(string objUuid);
		
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern bool
			UP_UIBezierPath_get_empty(string objUuid);
		
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern float
			UP_UIBezierPath_get_flatness(string objUuid);
			
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern void
			UP_UIBezierPath_set_flatness(string objUuid, float value);
		
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern int
			UP_UIBezierPath_get_lineCapStyle(string objUuid);
			
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern void
			UP_UIBezierPath_set_lineCapStyle(string objUuid, int value);
		
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern int
			UP_UIBezierPath_get_lineJoinStyle(string objUuid);
			
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern void
			UP_UIBezierPath_set_lineJoinStyle(string objUuid, int value);
		
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern float
			UP_UIBezierPath_get_lineWidth(string objUuid);
			
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern void
			UP_UIBezierPath_set_lineWidth(string objUuid, float value);
		
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern float
			UP_UIBezierPath_get_miterLimit(string objUuid);
			
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern void
			UP_UIBezierPath_set_miterLimit(string objUuid, float value);
			
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern bool
			UP_UIBezierPath_get_usesEvenOddFillRule(string objUuid);
			
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern void
			UP_UIBezierPath_set_usesEvenOddFillRule(string objUuid, bool value);
		
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern void
			UP_UIBezierPath_addArcWithCenter_radius_startAngle_endAngle_clockwise_(string objUuid, string center, float radius, float startAngle, float endAngle, bool clockwise);
		
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern void
			UP_UIBezierPath_addClip(string objUuid);
		
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern void
			UP_UIBezierPath_addCurveToPoint_controlPoint1_controlPoint2_(string objUuid, string endPoint, string controlPoint1, string controlPoint2);
		
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern void
			UP_UIBezierPath_addLineToPoint_(string objUuid, string point);
		
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern void
			UP_UIBezierPath_addQuadCurveToPoint_controlPoint_(string objUuid, string endPoint, string controlPoint);
		
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern void
			UP_UIBezierPath_appendPath_(string objUuid, string bezierPath);
		
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern void
			UP_UIBezierPath_applyTransform_(string objUuid, string transform);
		
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern string
			UP_UIBezierPath_bezierPathByReversingPath(string objUuid);
		
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern void
			UP_UIBezierPath_closePath(string objUuid);
		
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern bool
			UP_UIBezierPath_containsPoint_(string objUuid, string point);
		
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern void
			UP_UIBezierPath_fill(string objUuid);
		
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern void
			UP_UIBezierPath_fillWithBlendMode_alpha_(string objUuid, int blendMode, float alpha);
		
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern void
			UP_UIBezierPath_moveToPoint_(string objUuid, string point);
		
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern void
			UP_UIBezierPath_removeAllPoints(string objUuid);
		
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern void
			UP_UIBezierPath_stroke(string objUuid);
		
		[System.Runtime.InteropServices.DllImport("__Internal")]
		protected static extern void
			UP_UIBezierPath_strokeWithBlendMode_alpha_(string objUuid, int blendMode, float alpha);
		
	
	
	
		/// <summary>
		/// Reading _CoreInit._initialized forces _CoreInit's type initialization before this class
		/// is used; only the read matters, not the empty branch.
		/// </summary>
		static UIBezierPath()
		{
			//Make sure the native initialize code has gotten called.

			if (_CoreInit._initialized) {}
		}
		
		/// <summary>
		/// Hands the helper to the base and does no binding of its own; the two-argument form binds
		/// a known uuid through _Init.
		/// </summary>
		public UIBezierPath(_IosBaseClass._NewHelper helper):base(helper){}
		
		// Only for use by native wrapper code
		public UIBezierPath(_IosBaseClass._NewHelper helper, string uuid):base(helper)
		{
			// Call common initialization code
			_Init("UIBezierPath", uuid);
		}

		///Construct a UIBezierPath from a dynamically generated uuid.
		public UIBezierPath(): base(_IosBaseClass._newHelper)
		{
			// A null or empty uuid from the native alloc/init is treated as failure: _Init is
			// skipped and _uuid is left null.
			string objUuid = _IosBaseClass.UP_NSObject_alloc_init("UIBezierPath");
			if (objUuid != null && objUuid.Length > 0)
			{
				// Call common initialization code
				_Init("UIBezierPath", objUuid);
			}
			else
			{
				_uuid = null;
			}
		}
		
		
		/*
			Convenience test to see if the native class is available on this
			platform.  You use for instance to enable UI widgets that
			control a feature only if the underlying class is really
			available.
		*/
		public new static bool ClassExists
		{
			// Probes for "init" on instances of "UIBezierPath"; new hides the inherited static
			// ClassExists so this class's name is probed.
			get { return InstancesRespondToSelector("init"); }
		}
		
		///Native property getter
		public virtual global::UnityEngine.Rect
			bounds
		{
			// The deserialized object is unboxed into a Rect; the cast throws if _Deserialize
			// returns null or anything other than a boxed Rect.
			get { return (UnityEngine.Rect) _Serializer._Deserialize(UP_UIBezierPath_get_bounds(Uuid)); }
		}
		
		///Native property getter
		public virtual global::TELREVIK.iOS.Native.CoreGraphics.CGPath
			CGPath
		{
			get {
				// The path's uuid is mapped to a managed wrapper through the object cache; the as
				// cast yields null if the wrapper is not a CGPath.
				string objUuid = UP_UIBezierPath_get_CGPath(Uuid);
				return _ObjectCache._Create(typeof(CoreGraphics.CGPath), objUuid) as CoreGraphics.CGPath;
			}
			// A null value is sent as an empty uuid string rather than null.
			set { UP_UIBezierPath_set_CGPath(Uuid, value == null ? "" : value.Uuid); }
		}
		
		///Native property getter
		public virtual global::UnityEngine.Vector2
			currentPoint
		{
			// Unboxed like bounds, so a null or non-Vector2 result from _Deserialize makes the
			// cast throw.
			get { return (UnityEngine.Vector2) _Serializer._Deserialize(UP_UIBezierPath_get_currentPoint(Uuid)); }
		}
		
		///Native property getter
		public virtual bool
			empty
		{
			get { return UP_UIBezierPath_get_empty(Uuid); }
		}
		
		///Native property getter
		public virtual float
			flatness
		{
			get { return UP_UIBezierPath_get_flatness(Uuid); }
			set { UP_UIBezierPath_set_flatness(Uuid, value); }
		}
		
		///Native property getter
		public virtual global::TELREVIK.iOS.Native.CoreGraphics.CGLineCap
			lineCapStyle
		{
			// The native int is cast directly to CGLineCap, so the enum values must match the
			// native ones; the setter casts back to int.
			get {
				{ return (TELREVIK.iOS.Native.CoreGraphics.CGLineCap) UP_UIBezierPath_get_lineCapStyle(Uuid); }
			}
			set { UP_UIBezierPath_set_lineCapStyle(Uuid, (int) value); }
		}
		
		///Native property getter
		public virtual global::TELREVIK.iOS.Native.CoreGraphics.CGLineJoin
			lineJoinStyle
		{
			// Same int-to-enum mapping as lineCapStyle, here for CGLineJoin.
			get {
				{ return (TELREVIK.iOS.Native.CoreGraphics.CGLineJoin) UP_UIBezierPath_get_lineJoinStyle(Uuid); }
			}
			set { UP_UIBezierPath_set_lineJoinStyle(Uuid, (int) value); }
		}
		
		///Native property getter
		public virtual float
			lineWidth
		{
			get { return UP_UIBezierPath_get_lineWidth(Uuid); }
			set { UP_UIBezierPath_set_lineWidth(Uuid, value); }
		}
		
		///Native property getter
		public virtual float
			miterLimit
		{
			get { return UP_UIBezierPath_get_miterLimit(Uuid); }
			set { UP_UIBezierPath_set_miterLimit(Uuid, value); }
		}
		
		///Native property getter
		public virtual bool
			usesEvenOddFillRule
		{
			// true selects the even-odd fill rule; false selects nonzero winding.
			get { return UP_UIBezierPath_get_usesEvenOddFillRule(Uuid); }
			set { UP_UIBezierPath_set_usesEvenOddFillRule(Uuid, value); }
		}
		
		/// Equivalent to the native message:
		/// 	+ (BOOL)instancesRespondToSelector:
		public static bool InstancesRespondToSelector(string selectorName)
		{
			// Asks the native class named "UIBezierPath" whether its instances respond to
			// selectorName.
			return TELREVIK.iOS.Native.Foundation.NSObject
				.UP_NSObject_instancesRespondToSelector("UIBezierPath", selectorName);
		}
	
		/// Equivalent to the native message:
		/// 	+ (id)bezierPath
		public static global::TELREVIK.iOS.Native.UIKit.UIBezierPath BezierPath()
		{
			// Creates an empty path with no current point; a MoveToPoint is needed before line or
			// curve segments are added.
			string objUuid = UP_UIBezierPath_bezierPath();
			return _ObjectCache._Create(typeof(UIBezierPath), objUuid) as UIBezierPath;
		}
		
		/// Equivalent to the native message:
		/// 	+ (id)bezierPathWithArcCenter:radius:startAngle:endAngle:clockwise:
		public static global::TELREVIK.iOS.Native.UIKit.UIBezierPath BezierPath(global::UnityEngine.Vector2 center, float radius, float startAngle, float endAngle, bool clockwise)
		{
			// The center is serialized, while radius and both angles pass unchanged, so the angles
			// must already be in radians. For example, center (50, 50), radius 20, startAngle 0
			// and endAngle 2π give a full circle.
			string objUuid = UP_UIBezierPath_bezierPathWithArcCenter_radius_startAngle_endAngle_clockwise_(_Serializer._Serialize(center), radius, startAngle, endAngle, clockwise);
			return _ObjectCache._Create(typeof(UIBezierPath), objUuid) as UIBezierPath;
		}
		
		/// Equivalent to the native message:
		/// 	+ (id)bezierPathWithCGPath:
		public static global::TELREVIK.iOS.Native.UIKit.UIBezierPath BezierPath(global::TELREVIK.iOS.Native.CoreGraphics.CGPath CGPath)
		{
			// A null CGPath is sent as an empty uuid string.
			string objUuid = UP_UIBezierPath_bezierPathWithCGPath_(CGPath == null ? "" : CGPath.Uuid);
			return _ObjectCache._Create(typeof(UIBezierPath), objUuid) as UIBezierPath;
		}
		
		/// Equivalent to the native message:
		/// 	+ (id)bezierPathWithOvalInRect:
		public static global::TELREVIK.iOS.Native.UIKit.UIBezierPath BezierPathWithOvalInRect(global::UnityEngine.Rect rect)
		{
			// Named apart from the other factories because BezierPath(Rect) already takes a single
			// Rect, so an oval overload with the same signature could not coexist.
			string objUuid = UP_UIBezierPath_bezierPathWithOvalInRect_(_Serializer._Serialize(rect));
			return _ObjectCache._Create(typeof(UIBezierPath), objUuid) as UIBezierPath;
		}
		
		/// Equivalent to the native message:
		/// 	+ (id)bezierPathWithRect:
		public static global::TELREVIK.iOS.Native.UIKit.UIBezierPath BezierPath(global::UnityEngine.Rect rect)
		{
			// Wraps the rectangle factory; the rect crosses as its serialized string.
			string objUuid = UP_UIBezierPath_bezierPathWithRect_(_Serializer._Serialize(rect));
			return _ObjectCache._Create(typeof(UIBezierPath), objUuid) as UIBezierPath;
		}
		
		/// Equivalent to the native message:
		/// 	+ (id)bezierPathWithRoundedRect:byRoundingCorners:cornerRadii:
		public static global::TELREVIK.iOS.Native.UIKit.UIBezierPath BezierPath(global::UnityEngine.Rect rect, global::TELREVIK.iOS.Native.UIKit.UIRectCorner corners, global::TELREVIK.Utils.Size cornerRadii)
		{
			// The rect and the cornerRadii Size are both serialized, and corners is cast to uint.
			// Corners not named in corners keep sharp edges.
			string objUuid = UP_UIBezierPath_bezierPathWithRoundedRect_byRoundingCorners_cornerRadii_(_Serializer._Serialize(rect), (uint) corners, _Serializer._Serialize(cornerRadii));
			return _ObjectCache._Create(typeof(UIBezierPath), objUuid) as UIBezierPath;
		}
		
		/// Equivalent to the native message:
		/// 	+ (id)bezierPathWithRoundedRect:cornerRadius:
		public static global::TELREVIK.iOS.Native.UIKit.UIBezierPath BezierPath(global::UnityEngine.Rect rect, float cornerRadius)
		{
			// Uses a single cornerRadius for every corner, unlike the overload above that takes a
			// Size and a corner selection.
			string objUuid = UP_UIBezierPath_bezierPathWithRoundedRect_cornerRadius_(_Serializer._Serialize(rect), cornerRadius);
			return _ObjectCache._Create(typeof(UIBezierPath), objUuid) as UIBezierPath;
		}
			
		/// Equivalent to the native message:
		/// 	- (void)addArcWithCenter:radius:startAngle:endAngle:clockwise:
		public virtual void AddArc(global::UnityEngine.Vector2 center, float radius, float startAngle, float endAngle, bool clockwise)
		{
			// Adds an arc segment to this existing path instead of creating a new path; the
			// arguments are converted as in the arc factory.
			UP_UIBezierPath_addArcWithCenter_radius_startAngle_endAngle_clockwise_(Uuid, _Serializer._Serialize(center), radius, startAngle, endAngle, clockwise);
		}
		
		/// Equivalent to the native message:
		/// 	- (void)addClip
		public virtual void AddClip()
		{
			// Affects the current native graphics context's clipping region, not the path itself.
			UP_UIBezierPath_addClip(Uuid);
		}
		
		/// Equivalent to the native message:
		/// 	- (void)addCurveToPoint:controlPoint1:controlPoint2:
		public virtual void AddCurveToPoint(global::UnityEngine.Vector2 endPoint, global::UnityEngine.Vector2 controlPoint1, global::UnityEngine.Vector2 controlPoint2)
		{
			// The argument order is end point, then the two control points; swapping controlPoint1
			// and controlPoint2 gives a different curve.
			UP_UIBezierPath_addCurveToPoint_controlPoint1_controlPoint2_(Uuid, _Serializer._Serialize(endPoint), _Serializer._Serialize(controlPoint1), _Serializer._Serialize(controlPoint2));
		}
		
		/// Equivalent to the native message:
		/// 	- (void)addLineToPoint:
		public virtual void AddLineToPoint(global::UnityEngine.Vector2 point)
		{
			// Draws a straight segment from the path's current point to point, which then becomes
			// the new currentPoint.
			UP_UIBezierPath_addLineToPoint_(Uuid, _Serializer._Serialize(point));
		}
		
		/// Equivalent to the native message:
		/// 	- (void)addQuadCurveToPoint:controlPoint:
		public virtual void AddQuadCurveToPoint(global::UnityEngine.Vector2 endPoint, global::UnityEngine.Vector2 controlPoint)
		{
			// A single control point gives a quadratic segment, in contrast to the two control
			// points of AddCurveToPoint.
			UP_UIBezierPath_addQuadCurveToPoint_controlPoint_(Uuid, _Serializer._Serialize(endPoint), _Serializer._Serialize(controlPoint));
		}
		
		/// Equivalent to the native message:
		/// 	- (void)appendPath:
		public virtual void AppendPath(global::TELREVIK.iOS.Native.UIKit.UIBezierPath bezierPath)
		{
			// A null path to append is sent as an empty uuid string rather than null.
			UP_UIBezierPath_appendPath_(Uuid, bezierPath == null ? "" : bezierPath.Uuid);
		}
		
		/// Equivalent to the native message:
		/// 	- (void)applyTransform:
		public virtual void ApplyTransform(global::UnityEngine.Matrix4x4 transform)
		{
			// The whole 4x4 matrix is serialized into one string; how it maps onto the native
			// transform is left to _Serializer and the native function.
			UP_UIBezierPath_applyTransform_(Uuid, _Serializer._Serialize(transform));
		}
		
		/// Equivalent to the native message:
		/// 	- (id)bezierPathByReversingPath
		public virtual global::TELREVIK.iOS.Native.UIKit.UIBezierPath BezierPathByReversingPath()
		{
			// The reversed path comes back as a new uuid and is wrapped through _ObjectCache; this
			// wrapper's own path is not replaced.
			string objUuid = UP_UIBezierPath_bezierPathByReversingPath(Uuid);
			return _ObjectCache._Create(typeof(UIBezierPath), objUuid) as UIBezierPath;
		}
		
		/// Equivalent to the native message:
		/// 	- (void)closePath
		public virtual void ClosePath()
		{
			// Closes the current subpath with a straight segment back to its starting point.
			UP_UIBezierPath_closePath(Uuid);
		}
		
		/// Equivalent to the native message:
		/// 	- (BOOL)containsPoint:
		public virtual bool ContainsPoint(global::UnityEngine.Vector2 point)
		{
			// The point is serialized before the native hit test; the result is the native answer
			// unchanged.
			return UP_UIBezierPath_containsPoint_(Uuid, _Serializer._Serialize(point));
		}
		
		/// Equivalent to the native message:
		/// 	- (void)fill
		public virtual void Fill()
		{
			// Fills into the current native graphics context using this path's fill rule.
			UP_UIBezierPath_fill(Uuid);
		}
		
		/// Equivalent to the native message:
		/// 	- (void)fillWithBlendMode:alpha:
		public virtual void Fill(global::TELREVIK.iOS.Native.CoreGraphics.CGBlendMode blendMode, float alpha)
		{
			// blendMode crosses as int, and alpha passes unchanged; UIKit treats alpha as a 0 to 1
			// opacity.
			UP_UIBezierPath_fillWithBlendMode_alpha_(Uuid, (int) blendMode, alpha);
		}
		
		/// Equivalent to the native message:
		/// 	- (void)moveToPoint:
		public virtual void MoveToPoint(global::UnityEngine.Vector2 point)
		{
			// Starts a new subpath at point without drawing anything; later segments begin from
			// here.
			UP_UIBezierPath_moveToPoint_(Uuid, _Serializer._Serialize(point));
		}
		
		/// Equivalent to the native message:
		/// 	- (void)removeAllPoints
		public virtual void RemoveAllPoints()
		{
			// Clears every segment from the native path, so empty becomes true again.
			UP_UIBezierPath_removeAllPoints(Uuid);
		}
		
		/// Equivalent to the native message:
		/// 	- (void)stroke
		public virtual void Stroke()
		{
			// Strokes into the current native graphics context using lineWidth, lineCapStyle,
			// lineJoinStyle and miterLimit as currently set.
			UP_UIBezierPath_stroke(Uuid);
		}
		
		/// Equivalent to the native message:
		/// 	- (void)strokeWithBlendMode:alpha:
		public virtual void Stroke(global::TELREVIK.iOS.Native.CoreGraphics.CGBlendMode blendMode, float alpha)
		{
			// Same conversions as the blended Fill overload: blendMode as int and alpha unchanged.
			UP_UIBezierPath_strokeWithBlendMode_alpha_(Uuid, (int) blendMode, alpha);
		}
		
		
	}
}
