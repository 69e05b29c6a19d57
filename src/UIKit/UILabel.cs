using System;
using TELREVIK.iOS.Native;
using TELREVIK.iOS.Native.Internals;
using TELREVIK.Core;
using TELREVIK.Utils;
namespace TELREVIK.iOS.Native.UIKit {
/// <summary>
/// Managed wrapper for a native label; each property round-trips to the native object through its
/// Uuid on every access.
/// </summary>
public class UILabel : UIView {
	#region PInvoke
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern bool UP_UILabel_get_adjustsFontSizeToFitWidth(string objUuid);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern void UP_UILabel_set_adjustsFontSizeToFitWidth(string objUuid, bool value);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern bool UP_UILabel_get_adjustsLetterSpacingToFitWidth(string objUuid);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern void UP_UILabel_set_adjustsLetterSpacingToFitWidth(string objUuid, bool value);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern int UP_UILabel_get_baselineAdjustment(string objUuid);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern void UP_UILabel_set_baselineAdjustment(string objUuid, int value);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern bool UP_UILabel_get_enabled(string objUuid);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern void UP_UILabel_set_enabled(string objUuid, bool value);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern string UP_UILabel_get_font(string objUuid);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern void UP_UILabel_set_font(string objUuid, string value);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern bool UP_UILabel_get_highlighted(string objUuid);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern void UP_UILabel_set_highlighted(string objUuid, bool value);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern string UP_UILabel_get_highlightedTextColor(string objUuid);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern void UP_UILabel_set_highlightedTextColor(string objUuid, string value);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern uint UP_UILabel_get_lineBreakMode(string objUuid);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern void UP_UILabel_set_lineBreakMode(string objUuid, uint value);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern float UP_UILabel_get_minimumFontSize(string objUuid);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern void UP_UILabel_set_minimumFontSize(string objUuid, float value);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern float UP_UILabel_get_minimumScaleFactor(string objUuid);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern void UP_UILabel_set_minimumScaleFactor(string objUuid, float value);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern int UP_UILabel_get_numberOfLines(string objUuid);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern void UP_UILabel_set_numberOfLines(string objUuid, int value);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern float UP_UILabel_get_preferredMaxLayoutWidth(string objUuid);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern void UP_UILabel_set_preferredMaxLayoutWidth(string objUuid, float value);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern string UP_UILabel_get_shadowColor(string objUuid);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern void UP_UILabel_set_shadowColor(string objUuid, string value);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern string UP_UILabel_get_shadowOffset(string objUuid);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern void UP_UILabel_set_shadowOffset(string objUuid, string value);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern string UP_UILabel_get_text(string objUuid);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern void UP_UILabel_set_text(string objUuid, string value);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern int UP_UILabel_get_textAlignment(string objUuid);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern void UP_UILabel_set_textAlignment(string objUuid, int value);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern string UP_UILabel_get_textColor(string objUuid);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern void UP_UILabel_set_textColor(string objUuid, string value);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern bool UP_UILabel_get_userInteractionEnabled(string objUuid);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern void UP_UILabel_set_userInteractionEnabled(string objUuid, bool value);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern void UP_UILabel_drawTextInRect_(string objUuid, string rect);
	[System.Runtime.InteropServices.DllImport("__Internal")]
	protected static extern string UP_UILabel_textRectForBounds_limitedToNumberOfLines_(string objUuid, string bounds, int numberOfLines);
	#endregion

	static UILabel() {
		if (_CoreInit._initialized) {
		}
	}
	
	#region Constructors
	public UILabel(_NewHelper helper) : base(helper) {}
	public UILabel(_NewHelper helper, string uuid) : base(helper) {
		_Init("UILabel", uuid);
	}
		
	public UILabel() : base(_newHelper) {		string uuid = UP_NSObject_alloc_init("UILabel");		if (uuid != null && uuid.Length > 0) {		_Init("UILabel", uuid);		} else {		this._uuid = null;		}	}

	public static bool ClassExists { get { return InstancesRespondToSelector("init"); }}
	#endregion
	
	#region Properties
	/// <summary>
	/// The default value of this property is false.
	/// </summary>
	public virtual bool adjustsFontSizeToFitWidth {
		get {
			return UP_UILabel_get_adjustsFontSizeToFitWidth(Uuid);
		}
		set {
			UP_UILabel_set_adjustsFontSizeToFitWidth(Uuid, value);
		}
	}
	
	/// <summary>
	/// A Boolean property that controls whether the letter spacing may be adjusted to make all of the text fit within the receiver’s bounds. The default value of this property is false.
	/// </summary>
	public virtual bool adjustsLetterSpacingToFitWidth {
		get {
			return UP_UILabel_get_adjustsLetterSpacingToFitWidth(Uuid);
		}
		set {
			UP_UILabel_set_adjustsLetterSpacingToFitWidth(Uuid, value);
		}
	}
	
	/// <summary>
	/// The vertical alignment of the label text within its bounding rectangle.
	///Discussion When the label is showing a single line of text (or the text has been truncated), this property determines how that text is aligned within the label’s bounding rectangle. The default alignment is to align the baselines of the text with the center of the label’s bounding rectangle. You can use this property to customize the baseline alignment if that alignment does not work for your text.
	///This property works best when the adjustsFontSizeToFitWidth property is set to true. If that property is set to false (the default) and the text must be truncated, this property has no effect.
	///   Availability: Available in iPhone OS 2.0 and later.
	///   Declared In:
	///  	UILabel.h
	/// </summary>
	public virtual UIBaselineAdjustment baselineAdjustment {
		get {
			// The native int is cast straight to the enum with no range check, so an unknown value
			// comes through as an unnamed member.
			return (UIBaselineAdjustment) UP_UILabel_get_baselineAdjustment(Uuid);
		}
		set {
			UP_UILabel_set_baselineAdjustment(Uuid, (int) value);
		}
	}
	
	/// <summary>
	/// Is the label enabled
	/// </summary>
	public virtual bool enabled {
		get {
			return UP_UILabel_get_enabled(Uuid);
		}
		set {
			UP_UILabel_set_enabled(Uuid, value);
		}
	}
	
	/// <summary>
	/// The font of the text.
	/// </summary>
	public virtual UIFont font {
		get {
			var uuid = UP_UILabel_get_font(Uuid);			
			return _ObjectCache._Create(typeof (UIFont), uuid) as UIFont;
		}
		set {
			UP_UILabel_set_font(Uuid, value != null ? value.Uuid : "");
		}
	}
	
	/// <summary>
	/// The state-highlight of the receiver. Set the highlighted state to YES to cause the receiver to redraw using highlighted
	///  values.
	/// 
	/// Default is NO
	/// 
	///  Discussion: The state-highlight of the receiver. Set the highlighted state to YES to cause the receiver
	///  to redraw using highlighted values. Default is NO. 
	///   Availability: Available in iPhone OS 2.0 and later.
	///   Declared In:
	///  	UILabel.h
	/// </summary>
	public virtual bool highlighted {
		get {
			return UP_UILabel_get_highlighted(Uuid);
		}
		set {
			UP_UILabel_set_highlighted(Uuid, value);
		}
	}
	
	/// <summary>
	///      The highlightedTextColor of the receiver.
	///  
	///  Discussion: The highlightedTextColor of the receiver. 
	///   Availability: Available in iPhone OS 2.0 and later.
	///   Declared In:
	///  	UILabel.h
	/// </summary>
	public virtual UIColor highlightedTextColor {
		get {
			var uuid = UP_UILabel_get_highlightedTextColor(Uuid);			
			return _ObjectCache._Create(typeof (UIColor), uuid) as UIColor;
		}
		set {
			UP_UILabel_set_highlightedTextColor(Uuid, value != null ? value.Uuid : "");
		}
	}
	
	/// <summary>
	///      The technique to use for wrapping and truncating the label's text.
	/// 
	/// The default value of this property is NSLineBreakByTruncatingTail.
	/// 
	///  Discussion: The technique to use for wrapping and truncating the label's text. The default value of this
	///  property is NSLineBreakByTruncatingTail. 
	///   Availability: Available in iPhone OS 2.0 and later.
	///   Declared In:
	///  	UILabel.h
	/// </summary>
	public virtual NSLineBreakMode lineBreakMode {
		get {
			// Line break mode travels as an unsigned int each way; the enum's values must match
			// the native ones.
			return (NSLineBreakMode) UP_UILabel_get_lineBreakMode(Uuid);
		}
		set {
			UP_UILabel_set_lineBreakMode(Uuid, (uint) value);
		}
	}
	
	/// <summary>
	/// The smallest possible font to which the title text may shrink before truncation. If 0, then no minimum is set. The default value is 0.
	/// </summary>
	public virtual float minimumFontSize {
		get {
			return UP_UILabel_get_minimumFontSize(Uuid);
		}
		set {
			UP_UILabel_set_minimumFontSize(Uuid, value);
		}
	}
	
	/// <summary>
	///      In iPhone OS 3.0 and later, the minimum scaling factor to be applied to the receiver's text. The text will be scaled down by this factor before word wrapping and line truncation occur (if the adjustsFontSizeToFitWidth property has been set to YES). The minimum scale factor is between 0 and 1 and the default is 1, indicating that text will not be scaled downward.
	///  
	///  Discussion: In iPhone OS 3.0 and later, the minimum scaling factor to be applied to the receiver's text.
	///  The text will be scaled down by this factor before word wrapping and line truncation occur (if the
	///  adjustsFontSizeToFitWidth property has been set to YES). The minimum scale factor is between 0 and 1
	///  and the default is 1, indicating that text will not be scaled downward. 
	///   Availability: Available in iPhone OS 2.0 and later.
	///   Declared In:
	///  	UILabel.h
	/// </summary>
	public virtual float minimumScaleFactor {
		get {
			return UP_UILabel_get_minimumScaleFactor(Uuid);
		}
		set {
			UP_UILabel_set_minimumScaleFactor(Uuid, value);
		}
	}
	
	/// <summary>
	///      The maximum number of lines to use for rendering text.
	/// 
	/// Discussion: The maximum number of lines to use for rendering text. If the number of lines needed to
	///  render the text exceeds the value in this property, then the text is wrapped and truncated using the value in
	///  the lineBreakMode property of the label. The default value for this property is 1. 
	///   Availability: Available in iPhone OS 2.0 and later.
	///   Declared In:
	///  	UILabel.h
	/// </summary>
	public virtual int numberOfLines {
		get {
			return UP_UILabel_get_numberOfLines(Uuid);
		}
		set {
			UP_UILabel_set_numberOfLines(Uuid, value);
		}
	}
	
	/// <summary>
	///      Set this to a non-zero value equal to or less than the width of the receiver to set the point at which text will wrap within the UILabel.
	///  
	///  Discussion: Set this to a non-zero value equal to or less than the width of the receiver to set the point
	///  at which text will wrap within the UILabel. 
	///   Availability: Available in iPhone OS 2.0 and later.
	///   Declared In:
	///  	UILabel.h
	/// </summary>
	public virtual float preferredMaxLayoutWidth {
		get {
			return UP_UILabel_get_preferredMaxLayoutWidth(Uuid);
		}
		set {
			UP_UILabel_set_preferredMaxLayoutWidth(Uuid, value);
		}
	}
	
	/// <summary>
	///      The shadow color of the text.
	///  
	///  Discussion: The shadow color of the text. 
	///   Availability: Available in iPhone OS 2.0 and later.
	///   Declared In:
	///  	UILabel.h
	/// </summary>
	public virtual UIColor shadowColor {
		get {
			var uuid = UP_UILabel_get_shadowColor(Uuid);			
			return _ObjectCache._Create(typeof (UIColor), uuid) as UIColor;
		}
		set {
			UP_UILabel_set_shadowColor(Uuid, value != null ? value.Uuid : "");
		}
	}
	
	/// <summary>
	///      The offset of the text's shadow from the natural position of the text.
	///  
	///  Discussion: The offset of the text's shadow from the natural position of the text. 
	///   Availability: Available in iPhone OS 2.0 and later.
	///   Declared In:
	///  	UILabel.h
	/// </summary>
	public virtual Size shadowOffset {
		get {
			// The cast throws if the payload does not deserialize to a Size, unlike the "as" casts
			// used elsewhere.
			return (Size) _Serializer._Deserialize(UP_UILabel_get_shadowOffset(Uuid));
		}
		set {
			UP_UILabel_set_shadowOffset(Uuid, _Serializer._Serialize(value));
		}
	}
	
	/// <summary>
	///     The text displayed by the label.
	/// </summary>
	public virtual string text {
		get {
			// The string is marshalled directly, without the serializer used for colours and
			// fonts.
			return UP_UILabel_get_text(Uuid);
		}
		set {
			UP_UILabel_set_text(Uuid, value);
		}
	}
	
	/// <summary>
	///     The default value of this property is NSTextAlignmentLeft.
	/// </summary>
	public virtual NSTextAlignment textAlignment {
		get {
			// Alignment travels as an int each way; the enum's values must match the native ones.
			return (NSTextAlignment) UP_UILabel_get_textAlignment(Uuid);
		}
		set {
			UP_UILabel_set_textAlignment(Uuid, (int) value);
		}
	}
	
	/// <summary>
	/// The color of the text.
	/// </summary>
	public virtual UIColor textColor {
		get {
			var uuid = UP_UILabel_get_textColor(Uuid);			
			return _ObjectCache._Create(typeof (UIColor), uuid) as UIColor;
		}
		set {
			UP_UILabel_set_textColor(Uuid, value != null ? value.Uuid : "");
		}
	}
	
	/// <summary>
	///      a Default emits touch events to the next responder.  If set to NO touch events stop at this view.  For non-interactive labels, this should be set to NO as a performance optimization.
	///  
	///  Discussion: Default emits touch events to the next responder.  If set to NO touch events stop at this
	///  view.  For non-interactive labels, this should be set to NO as a performance optimization. 
	///   Availability: Available in iPhone OS 2.0 and later.
	///   Declared In:
	///  	UILabel.h
	/// </summary>
	public virtual bool userInteractionEnabled {
		get {
			return UP_UILabel_get_userInteractionEnabled(Uuid);
		}
		set {
			UP_UILabel_set_userInteractionEnabled(Uuid, value);
		}
	}
	#endregion

	#region New
	public UILabel(UnityEngine.Rect frame) :
		base(_newHelper)
	{
		// Allocates through the UIView frame initializer with the class name "UILabel"; a null or
		// empty identifier leaves the wrapper with a null identifier.
		var uuid = UIView.UP_UIView_alloc_initWithFrame_("UILabel", _Serializer._Serialize(frame));
		if (uuid != null && uuid.Length > 0) {
			_Init("UILabel", uuid);
		} else {
			this._uuid = null;
		}
	}	
	#endregion

	#region Class methods
	public static bool InstancesRespondToSelector (string selectorName) {	return TELREVIK.iOS.Native.Foundation.NSObject.UP_NSObject_instancesRespondToSelector ("UILabel", selectorName);	}
	#endregion

	#region Instance methods
	/// <summary>
	///      Override this method if you do not use the text property but instead draw line by line. The rect is the portion
	///  of the label's rect to draw into.
	///  
	///  Discussion: Override this method if you do not use the text property but instead draw line by line. The
	///  rect is the portion of the label's rect to draw into. 
	///   Availability: Available in iPhone OS 2.0 and later.
	///   Declared In:
	///  	UILabel.h
	/// </summary>
	public virtual void DrawTextInRect(UnityEngine.Rect rect) {
		// Calls the native draw directly with the serialized rect; overriding this C# method does
		// not change what native code draws.
		UP_UILabel_drawTextInRect_(Uuid, _Serializer._Serialize(rect));
	}
	
	/// <summary>
	///      Called to compute a rectangle for the text when displayed in bounds with the text drawn in the number of lines specified. This are override for subclasses that draw text in a different manner than UILabel.  you may also use this method to compute what it would take
	/// to draw the label's current text set in the provided bounds.
	/// 
	/// Parameters
	///   bounds
	/// 	the bounding rect the receiver's text should be drawn into.
	///   numberOfLines
	/// 	the number of lines that should be used for laying out the text. Pass 1 for single line, 0 for unlimited.
	/// 
	///   Discussion: Called to compute a rectangle for the text when displayed in bounds with the text drawn in
	///  the number of lines specified. This are override for subclasses that draw text in a different manner than
	///  UILabel.  you may also use this method to compute what it would take to draw the label's current text set in
	///  the provided bounds. 
	///   Availability: Available in iPhone OS 2.0 and later.
	///   Declared In:
	///  	UILabel.h
	/// </summary>
	public virtual UnityEngine.Rect TextRect(UnityEngine.Rect bounds, int numberOfLines) {
		// The bounds go out serialized and the result comes back serialized; the cast throws if
		// the reply is not a Rect.
		return (UnityEngine.Rect) _Serializer._Deserialize(UP_UILabel_textRectForBounds_limitedToNumberOfLines_(Uuid, _Serializer._Serialize(bounds), numberOfLines));
	}	
	#endregion

}} // namespace
