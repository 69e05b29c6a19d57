/*
 * Wraps native fonts for managed code: each UIFont instance holds the Uuid of a native font object
 * and reads its metrics through statically linked native functions. Static factories ask native
 * code for a system, bold, italic or named font, get back a Uuid string, and turn it into a
 * managed UIFont with _ObjectCache._Create. The instance Font(float) does the same, starting from
 * this font's Uuid. Family and font name lists come back as one serialized string that
 * _Serializer._Deserialize turns into an object array, and static size queries return plain floats
 * with no object involved.
 */
using TELREVIK.iOS.Native.Internals;

namespace TELREVIK.iOS.Native.UIKit
{
  public class UIFont : TELREVIK.iOS.Native.Foundation.NSObject
  {
    /// <summary>
    /// Static natives take no Uuid and return either a float or the Uuid string of a native font.
    /// The get_ natives and fontWithSize_ take the font's Uuid first.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIFont_boldSystemFontOfSize_")]
    protected static extern string UP_UIFont_boldSystemFontOfSize_(float fontSize);
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIFont_buttonFontSize")]
    protected static extern float UP_UIFont_buttonFontSize();
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIFont_familyNames")]
    protected static extern string UP_UIFont_familyNames();
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIFont_fontNamesForFamilyName_")]
    protected static extern string UP_UIFont_fontNamesForFamilyName_(string familyName);
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIFont_fontWithName_size_")]
    protected static extern string UP_UIFont_fontWithName_size_(string fontName, float fontSize);
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIFont_italicSystemFontOfSize_")]
    protected static extern string UP_UIFont_italicSystemFontOfSize_(float fontSize);
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIFont_labelFontSize")]
    protected static extern float UP_UIFont_labelFontSize();
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIFont_smallSystemFontSize")]
    protected static extern float UP_UIFont_smallSystemFontSize();
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIFont_systemFontOfSize_")]
    protected static extern string UP_UIFont_systemFontOfSize_(float fontSize);
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIFont_systemFontSize")]
    protected static extern float UP_UIFont_systemFontSize();
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIFont_get_ascender")]
    protected static extern float UP_UIFont_get_ascender(string objUuid);
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIFont_get_capHeight")]
    protected static extern float UP_UIFont_get_capHeight(string objUuid);
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIFont_get_descender")]
    protected static extern float UP_UIFont_get_descender(string objUuid);
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIFont_get_familyName")]
    protected static extern string UP_UIFont_get_familyName(string objUuid);
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIFont_get_fontName")]
    protected static extern string UP_UIFont_get_fontName(string objUuid);
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIFont_get_leading")]
    protected static extern float UP_UIFont_get_leading(string objUuid);
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIFont_get_lineHeight")]
    protected static extern float UP_UIFont_get_lineHeight(string objUuid);
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIFont_get_pointSize")]
    protected static extern float UP_UIFont_get_pointSize(string objUuid);
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIFont_get_xHeight")]
    protected static extern float UP_UIFont_get_xHeight(string objUuid);
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIFont_fontWithSize_")]
    protected static extern string UP_UIFont_fontWithSize_(string objUuid, float fontSize);
  
    /// <summary>
    /// Reading _CoreInit._initialized forces _CoreInit's static initialization to run before UIFont
    /// is first used.
    /// </summary>
    static UIFont() {
      if (_CoreInit._initialized) {
      }
    }
    /// <summary>
    /// Makes a wrapper with no native object attached.
    /// </summary>
    public UIFont(TELREVIK.iOS.Native.Internals._IosBaseClass._NewHelper helper) : base(helper) {
    }
    /// <summary>
    /// Attaches the wrapper to an existing native font named by uuid.
    /// </summary>
    public UIFont(TELREVIK.iOS.Native.Internals._IosBaseClass._NewHelper helper, string uuid) : base(helper) {
      _Init ("UIFont", uuid);
    }
  
    /// <summary>
    /// Allocates a fresh native UIFont. If native code returns a null or empty Uuid, _Init is
    /// skipped and _uuid stays null.
    /// </summary>
    public UIFont() : base(TELREVIK.iOS.Native.Internals._IosBaseClass._newHelper) {
      string uuid = TELREVIK.iOS.Native.Internals._IosBaseClass.UP_NSObject_alloc_init ("UIFont");
      if (uuid != null && uuid.Length > 0) {
        _Init("UIFont", uuid);
      } else {
        _uuid = null;
      }
    }
    /// <summary>
    /// True when UIFont instances respond to init according to native code.
    /// </summary>
    public static bool ClassExists {
      get {
        return InstancesRespondToSelector("init");
      }
    }
    
    /// <summary>
    /// Each metric getter calls native code with this font's Uuid on every read; the values are not
    /// cached on the managed side.
    /// </summary>
    public virtual float ascender {
      get {
        return UP_UIFont_get_ascender(Uuid);
      }
    }
    
    public virtual float capHeight {
      get {
        return UP_UIFont_get_capHeight(Uuid);
      }
    }
    
    public virtual float descender {
      get {
        return UP_UIFont_get_descender(Uuid);
      }
    }
    
    public virtual string familyName {
      get {
        return UP_UIFont_get_familyName(Uuid);
      }
    }
    
    public virtual string fontName {
      get {
        return UP_UIFont_get_fontName(Uuid);
      }
    }
    
    public virtual float leading {
      get {
        return UP_UIFont_get_leading(Uuid);
      }
    }
    
    public virtual float lineHeight {
      get {
        return UP_UIFont_get_lineHeight(Uuid);
      }
    }
    
    public virtual float pointSize {
      get {
        return UP_UIFont_get_pointSize(Uuid);
      }
    }
    
    public virtual float xHeight {
      get {
        return UP_UIFont_get_xHeight(Uuid);
      }
    }
  
    public static bool InstancesRespondToSelector(string selectorName) {
      return TELREVIK.iOS.Native.Foundation.NSObject.UP_NSObject_instancesRespondToSelector("UIFont", selectorName);
    }
    /// <summary>
    /// Returns a managed wrapper for a native bold system font of fontSize points, built from the
    /// Uuid string that native code returns.
    /// </summary>
    public static TELREVIK.iOS.Native.UIKit.UIFont BoldSystemFontOfSize(float fontSize) {
      string result = UP_UIFont_boldSystemFontOfSize_(fontSize);
      return TELREVIK.iOS.Native.Internals._ObjectCache._Create(typeof (TELREVIK.iOS.Native.UIKit.UIFont), result) as TELREVIK.iOS.Native.UIKit.UIFont;
    }
    /// <summary>
    /// Plain float straight from native code; no font object is created.
    /// </summary>
    public static float ButtonFontSize() {
      return UP_UIFont_buttonFontSize();
    }
    /// <summary>
    /// Native code returns the names as one serialized string, which _Deserialize turns into an
    /// object array. Items come back typed as object, and the as cast gives null if the result is
    /// not an array, so callers must check for null.
    /// </summary>
    public static object[] FamilyNames() {
      return TELREVIK.iOS.Native.Internals._Serializer._Deserialize(UP_UIFont_familyNames()) as object[];
    }
    /// <summary>
    /// Same as FamilyNames but for the fonts inside familyName; the name is passed to native code
    /// unchanged.
    /// </summary>
    public static object[] FontNames(string familyName) {
      return TELREVIK.iOS.Native.Internals._Serializer._Deserialize(UP_UIFont_fontNamesForFamilyName_(familyName)) as object[];
    }
    /// <summary>
    /// Static lookup by font name and size. The result is whatever wrapper _ObjectCache._Create
    /// builds from the returned Uuid, cast with as, so a non-UIFont result becomes null.
    /// </summary>
    public static TELREVIK.iOS.Native.UIKit.UIFont Font(string fontName, float fontSize) {
      string result = UP_UIFont_fontWithName_size_(fontName, fontSize);
      return TELREVIK.iOS.Native.Internals._ObjectCache._Create(typeof (TELREVIK.iOS.Native.UIKit.UIFont), result) as TELREVIK.iOS.Native.UIKit.UIFont;
    }
    public static TELREVIK.iOS.Native.UIKit.UIFont ItalicSystemFontOfSize(float fontSize) {
      string result = UP_UIFont_italicSystemFontOfSize_(fontSize);
      return TELREVIK.iOS.Native.Internals._ObjectCache._Create(typeof (TELREVIK.iOS.Native.UIKit.UIFont), result) as TELREVIK.iOS.Native.UIKit.UIFont;
    }
    public static float LabelFontSize() {
      return UP_UIFont_labelFontSize();
    }
    public static float SmallSystemFontSize() {
      return UP_UIFont_smallSystemFontSize();
    }
    public static TELREVIK.iOS.Native.UIKit.UIFont SystemFontOfSize(float fontSize) {
      string result = UP_UIFont_systemFontOfSize_(fontSize);
      return TELREVIK.iOS.Native.Internals._ObjectCache._Create(typeof (TELREVIK.iOS.Native.UIKit.UIFont), result) as TELREVIK.iOS.Native.UIKit.UIFont;
    }
    public static float SystemFontSize() {
      return UP_UIFont_systemFontSize();
    }
    /// <summary>
    /// Instance overload of Font that derives a font from this one at fontSize. It passes this
    /// font's Uuid to native code and wraps the returned Uuid as a new UIFont; this wrapper's
    /// fields are not touched.
    /// </summary>
    public virtual TELREVIK.iOS.Native.UIKit.UIFont Font(float fontSize) {
      string result = UP_UIFont_fontWithSize_(Uuid, fontSize);
      return TELREVIK.iOS.Native.Internals._ObjectCache._Create(typeof (TELREVIK.iOS.Native.UIKit.UIFont), result) as TELREVIK.iOS.Native.UIKit.UIFont;
    }
  }
}
