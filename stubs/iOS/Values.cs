// Stand-in for the iPhone: values as they cross the bridge, {"type":..,"value":..}, read and written
// on the device's side without making library wrappers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using TELREVIK.iOS.Native.Foundation;
using TELREVIK.iOS.Native.Internals;
using TELREVIK.Utils;
using UnityEngine;

namespace iOSDevice
{
    public static class Values
    {
        public const string Null = "{\"type\":\"null\",\"value\":\"\"}";

        /// <summary>
        /// Numbers read as long or double, points as Vector2, sizes as Size, rects as Rect, ranges as
        /// NSRange, dates as DateTime, arrays as List, dictionaries as Dictionary, and objects as the
        /// device's Obj.
        /// </summary>
        public static object Parse(string json)
        {
            return string.IsNullOrEmpty(json) ? null : FromTree(Json.Deserialize(json));
        }

        public static object FromTree(object tree)
        {
            Dictionary<string, object> set = tree as Dictionary<string, object>;
            if (set == null || !set.ContainsKey("type")) return null;
            string type = set["type"] as string;
            object value = set.ContainsKey("value") ? set["value"] : null;
            Dictionary<string, object> d = value as Dictionary<string, object>;
            switch (type)
            {
                case "null": return null;
                case "bool": return Convert.ToBoolean(value, CultureInfo.InvariantCulture);
                case "int": case "uint": case "long": case "ulong": return Convert.ToInt64(value, CultureInfo.InvariantCulture);
                case "float": case "double": case "decimal": return Convert.ToDouble(value, CultureInfo.InvariantCulture);
                case "string": return value as string;
                case "DateTime": return new DateTime((long)(Convert.ToDouble(value, CultureInfo.InvariantCulture) * 10000000), DateTimeKind.Utc);
                case "Point": return new Vector2(F(d, "x"), F(d, "y"));
                case "Size": return new Size(F(d, "width"), F(d, "height"));
                case "Rectangle": return new Rect(F(d, "x"), F(d, "y"), F(d, "width"), F(d, "height"));
                case "NSRange": return NSRange._Deserialize(value);
                case "Array":
                    List<object> list = new List<object>();
                    foreach (object item in (List<object>)value) list.Add(FromTree(item));
                    return list;
                case "Dictionary":
                    Dictionary<object, object> dict = new Dictionary<object, object>();
                    foreach (Dictionary<string, object> pair in (List<object>)value)
                    {
                        object key = FromTree(pair["key"]);
                        if (key != null) dict[key] = FromTree(pair["value"]);
                    }
                    return dict;
            }
            if (value is string uuid) return Device.Find(uuid);
            if (value is long || value is double) return Convert.ToInt64(value, CultureInfo.InvariantCulture);
            return value;
        }

        static float F(Dictionary<string, object> d, string key)
        {
            return Convert.ToSingle(d[key], CultureInfo.InvariantCulture);
        }

        /// <summary>The serialized form of a device value; objects go as their class and uuid.</summary>
        public static string Ser(object value)
        {
            if (value is Obj o) return "{\"type\":\"" + o.Class + "\",\"value\":\"" + o.Uuid + "\"}";
            if (value is string || value == null || value.GetType().IsValueType) return _Serializer._Serialize(value);
            List<string> parts = new List<string>();
            if (value is IDictionary dict)
            {
                foreach (DictionaryEntry e in dict) parts.Add("{\"key\":" + Ser(e.Key) + ",\"value\":" + Ser(e.Value) + "}");
                return "{\"type\":\"Dictionary\",\"value\":[" + string.Join(",", parts) + "]}";
            }
            if (value is IEnumerable items)
            {
                foreach (object item in items) parts.Add(Ser(item));
                return "{\"type\":\"Array\",\"value\":[" + string.Join(",", parts) + "]}";
            }
            return _Serializer._Serialize(value);
        }

        /// <summary>Text of a result for the entry's return type.</summary>
        public static string Text(object value)
        {
            switch (value)
            {
                case null: return null;
                case string s: return s;
                case bool b: return b ? "1" : "0";
                case Enum e: return Convert.ToInt64(e, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                case float f: return f.ToString("R", CultureInfo.InvariantCulture);
                case double x: return x.ToString("R", CultureInfo.InvariantCulture);
                case IConvertible c when value.GetType().IsPrimitive: return c.ToString(CultureInfo.InvariantCulture);
                default: return Ser(value);
            }
        }
    }
}
