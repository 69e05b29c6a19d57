/*
 * Holds four float insets, converts them to and from a JSON object keyed right, top, left and
 * bottom, and compares them field by field.
 */
using System.Collections.Generic;
using System;
using TELREVIK.Utils;

namespace TELREVIK.iOS.Native.UIKit {
  public struct UIEdgeInsets {
    public float right;
    public float top;
    public float left;
    public float bottom;
  
    /// <summary>
    /// Parameters run right, top, left, bottom, the same order _Deserialize passes them, so
    /// positional calls must follow it; any omitted value defaults to 0.
    /// </summary>
    public UIEdgeInsets(float right = default(float), float top = default(float), float left = default(float), float bottom = default(float)) {
      this.right = right;
      this.top = top;
      this.left = left;
      this.bottom = bottom;
    }
    
    /// <summary>
    /// Builds the JSON by concatenation. For example, right 0, top 20, left 0, bottom 0 gives
    /// {"right":0,"top":20,"left":0,"bottom":0}.
    /// </summary>
    public string _Serialize() {
      return "{\"right\":" + right +
        ",\"top\":" + top +
        ",\"left\":" + left +
        ",\"bottom\":" + bottom +
        "}";
    }
    public static UIEdgeInsets _Deserialize(object json) {
      // Accepts either a JSON string, which is parsed first, or an already parsed dictionary.
      // Anything else becomes null and the key lookups below throw, as does a missing key.
      Dictionary<string,object> dict = (json is string ? TELREVIK.Utils.Json.Deserialize(json as string) : json) as Dictionary<string,object>;
      float right = (float) Convert.ChangeType(dict["right"], typeof(float));
      float top = (float) Convert.ChangeType(dict["top"], typeof(float));
      float left = (float) Convert.ChangeType(dict["left"], typeof(float));
      float bottom = (float) Convert.ChangeType(dict["bottom"], typeof(float));
      return new UIEdgeInsets(right, top, left, bottom);
    }
  
    public override string ToString() {
      return string.Format("(right:{0}, top:{1}, left:{2}, bottom:{3})", right, top, left, bottom);
    }
  
    public override int GetHashCode()
    {
      // Shifts each field's hash by 0, 2, 4 and 6 bits before the XOR so four equal fields do not
      // cancel out. With every hash equal to 1, the result is 1^4^16^64 = 85 instead of 0.
      return right.GetHashCode()<<0 ^ top.GetHashCode()<<2 ^ left.GetHashCode()<<4 ^ bottom.GetHashCode()<<6;
    }
  
    public override bool Equals(object other)
    {
      if(!(other is UIEdgeInsets)) {
        return false;
      }
  
      UIEdgeInsets rhs = (UIEdgeInsets)other;
      return right.Equals(rhs.right) && top.Equals(rhs.top) && left.Equals(rhs.left) && bottom.Equals(rhs.bottom);
    }
  
    public static bool operator==(UIEdgeInsets lhs, UIEdgeInsets rhs)
    {
      return (lhs.right == rhs.right && lhs.top == rhs.top && lhs.left == rhs.left && lhs.bottom == rhs.bottom);
    }
  
    public static bool operator!=(UIEdgeInsets lhs, UIEdgeInsets rhs)
    {
      return (lhs.right != rhs.right || lhs.top != rhs.top || lhs.left != rhs.left || lhs.bottom != rhs.bottom);
    }
  
  }
}
