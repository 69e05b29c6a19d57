/*
 * Exposes native image-context drawing as static calls with no managed state. BeginImageContext
 * sends the serialized size to native code, and GetCurrentContext and
 * GetImageFromCurrentImageContext read from whatever context native code currently holds and wrap
 * the returned Uuid. EndImageContext closes that context, so the two getters belong between a
 * Begin and its End.
 */
using TELREVIK.iOS.Native.Internals;
using TELREVIK.iOS.Native.CoreGraphics;

namespace TELREVIK.iOS.Native.UIKit {
  public static class UIGraphics {
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIGraphics_UIGraphicsBeginImageContext")]
    private static extern void UP_UIGraphics_UIGraphicsBeginImageContext(string size);
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIGraphics_UIGraphicsGetCurrentContext")]
    private static extern string UP_UIGraphics_UIGraphicsGetCurrentContext();
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIGraphics_UIGraphicsGetImageFromCurrentImageContext")]
    private static extern string UP_UIGraphics_UIGraphicsGetImageFromCurrentImageContext();
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint="UP_UIGraphics_UIGraphicsEndImageContext")]
    private static extern void UP_UIGraphics_UIGraphicsEndImageContext();
  
  
  
    /// <summary>
    /// Reading _CoreInit._initialized makes _CoreInit initialize before any UIGraphics call.
    /// </summary>
    static UIGraphics() {
      if (_CoreInit._initialized) {
      }
    }
    public static void BeginImageContext(TELREVIK.Utils.Size size) {
      // The size crosses to native code as the string that _Serializer._Serialize produces.
      UP_UIGraphics_UIGraphicsBeginImageContext(_Serializer._Serialize(size));
    }
  
    public static TELREVIK.iOS.Native.CoreGraphics.CGContext GetCurrentContext() {
      string result = UP_UIGraphics_UIGraphicsGetCurrentContext();
      return _ObjectCache._Create(typeof(TELREVIK.iOS.Native.CoreGraphics.CGContext), result) as TELREVIK.iOS.Native.CoreGraphics.CGContext;
    }
  
    public static UIImage GetImageFromCurrentImageContext() {
      string result = UP_UIGraphics_UIGraphicsGetImageFromCurrentImageContext();
      return _ObjectCache._Create(typeof(UIImage), result) as UIImage;
    }
  
    public static void EndImageContext() {
      UP_UIGraphics_UIGraphicsEndImageContext();
    }
  }
}
