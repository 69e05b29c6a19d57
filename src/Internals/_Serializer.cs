/*
 * Converts managed values to and from the JSON text passed across the native boundary. Every value
 * is wrapped as an object with a "type" tag and a "value" payload. _Serialize picks the tag by
 * testing the runtime type in a fixed order, first match winning, and recurses into lists and
 * dictionaries; _Deserialize branches on the tag and recurses the same way. Tags that name no
 * built-in kind are resolved to managed types through _GetType and _FindType, using the prefix
 * table the static constructor fills. Those results are cached in _typeMap, which all calls share.
 */
using System;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using TELREVIK.Core;
using TELREVIK.Utils;
using TELREVIK.iOS.Native.Foundation;
using TELREVIK.iOS.Native.CoreFoundation;
using Debug = UnityEngine.Debug;

namespace TELREVIK.iOS.Native.Internals
{
    /// <summary>
    /// Provides serialization and de-serialization of data between managed and unmanaged code.
    /// </summary>
    public class _Serializer
    {
        /// <summary>
        /// Cache from a type tag seen during deserialization to the managed type it resolved to, so
        /// the native hierarchy query and assembly scan run once per tag.
        /// </summary>
        private static Dictionary<string, Type> _typeMap;
		/// <summary>
		/// Two-letter class-name prefix to the managed namespace holding its bindings; _GetType
		/// looks up the first two characters of a native class name here.
		/// </summary>
		private static Dictionary<string, string> _namespaceMap;
		
		/// <summary>
		/// Native query called with a class name; its result is fed back through _Deserialize and
		/// used as an array of class names to try in order.
		/// </summary>
		[DllImport ("__Internal")]
		private static extern string UP_getClassHierarchy(string className);

        // constructor
		#region Instance methods and functions
        static _Serializer()
        {
			// Both maps exist before the first lookup. Entries whose prefix differs from the
			// framework name, such as "AD" for iAd or "CA" for QuartzCore, let such classes
			// resolve without relying on the fixed fallback list in _GetType.
			_typeMap = new Dictionary<string, Type>();
			_namespaceMap = new Dictionary<string, string>();
			// Foundation bindings
			_namespaceMap["NS"] = "TELREVIK.iOS.Native.Foundation";
			// UIKit bindings
			_namespaceMap["UI"] = "TELREVIK.iOS.Native.UIKit";
			_namespaceMap["AC"] = "TELREVIK.iOS.Native.Accounts";
			_namespaceMap["AL"] = "TELREVIK.iOS.Native.AssetsLibrary";
			_namespaceMap["CG"] = "TELREVIK.iOS.Native.CoreGraphics";
			_namespaceMap["CF"] = "TELREVIK.iOS.Native.CoreFoundation";
			_namespaceMap["CI"] = "TELREVIK.iOS.Native.CoreImage";
			_namespaceMap["GK"] = "TELREVIK.iOS.Native.GameKit";
			_namespaceMap["AD"] = "TELREVIK.iOS.Native.iAd";
			_namespaceMap["MF"] = "TELREVIK.iOS.Native.MessageUI";
			_namespaceMap["NK"] = "TELREVIK.iOS.Native.NewsstandKit";
			_namespaceMap["PK"] = "TELREVIK.iOS.Native.PassKit";
			_namespaceMap["SL"] = "TELREVIK.iOS.Native.Social";
			_namespaceMap["SK"] = "TELREVIK.iOS.Native.StoreKit";
			_namespaceMap["TW"] = "TELREVIK.iOS.Native.Twitter";
			_namespaceMap["AB"] = "TELREVIK.iOS.Native.AddressBookUI";
			_namespaceMap["AS"] = "TELREVIK.iOS.Native.AdSupport";
			_namespaceMap["AV"] = "TELREVIK.iOS.Native.AVFoundation";
			_namespaceMap["CB"] = "TELREVIK.iOS.Native.CoreBluetooth";
			_namespaceMap["CL"] = "TELREVIK.iOS.Native.CoreLocation";
			_namespaceMap["MI"] = "TELREVIK.iOS.Native.CoreMIDI";
			_namespaceMap["CM"] = "TELREVIK.iOS.Native.CoreMotion";
			_namespaceMap["CT"] = "TELREVIK.iOS.Native.CoreTelephony";
			_namespaceMap["CV"] = "TELREVIK.iOS.Native.CoreVideo";
			_namespaceMap["EK"] = "TELREVIK.iOS.Native.EventKit";
			_namespaceMap["EA"] = "TELREVIK.iOS.Native.ExternalAccessory";
			_namespaceMap["GC"] = "TELREVIK.iOS.Native.GameController";
			_namespaceMap["GL"] = "TELREVIK.iOS.Native.GLKit";
			_namespaceMap["MK"] = "TELREVIK.iOS.Native.MapKit";
			_namespaceMap["MP"] = "TELREVIK.iOS.Native.MediaPlayer";
			_namespaceMap["MC"] = "TELREVIK.iOS.Native.MultipeerConnectivity";
			_namespaceMap["CA"] = "TELREVIK.iOS.Native.QuartzCore";
			_namespaceMap["QL"] = "TELREVIK.iOS.Native.QuickLook";
        }
		
        /// <summary>
        /// Serializes the specified object.
        /// </summary>
        /// <returns>The serialized data</returns>
        /// <param name="obj">The object to serialize</param>
        public static string _Serialize(object obj)
        {
            string str;
            
            // A null becomes the "null" tag with an empty string value, which _Deserialize maps
            // back to null before reading anything else.
            if (obj == null)
                str = "{\"type\":\"null\",\"value\":\"\"}";
            else if (obj is CFType)
            {
                CFType obj_ = obj as CFType;
                // Native-backed objects travel by identity only: the value is the wrapper's Uuid,
                // not its contents, and CFType wrappers all share the fixed tag "CFType".
                str = "{\"type\":\"CFType\",\"value\":\"" + obj_.Uuid + "\"}";
            }
            else if (obj is _IosBaseClass)
            {
                _IosBaseClass obj_ = obj as _IosBaseClass;
                // Other native wrappers are tagged with their own _className, which _Deserialize
                // later resolves back to a managed type and hands, with the Uuid, to
                // _ObjectCache._Create.
                str = "{\"type\":\"" + obj_._className + "\",\"value\":\"" + obj_.Uuid + "\"}";
            }
            else if (obj is String)
                str = "{\"type\":\"string\",\"value\":" + Json.Serialize(obj) + "}";
            else if (obj.GetType().IsValueType)
            {
                // Enums must be tested before the numeric cases because a boxed enum is also a
                // value type; each is written as a number of its underlying type.
                if (obj is Enum)
                {
                    // .NET compiler generates C# enums with fixed sizes
					Enum obj_ = obj as Enum;
                    object objValue;
					// A cast from a boxed enum to a different underlying type throws, so enums not
					// based on int are converted to their own underlying type.
					if (obj_.GetTypeCode() == System.TypeCode.Int32)
					   objValue = (int)obj;
					else
					   objValue = Convert.ChangeType(obj, obj_.GetTypeCode(), CultureInfo.InvariantCulture);
                    // The tag is the enum's own type name. For example, value 2 of a byte-based
                    // enum named Style gives {"type":"Style","value":2}; _Deserialize resolves
                    // that name and rebuilds the value with Enum.ToObject.
                    str = "{\"type\":\"" + obj.GetType().Name + "\",\"value\":" + Convert.ToString(objValue, CultureInfo.InvariantCulture) + "}";
                }
                else if (obj is bool)
                    str = "{\"type\":\"bool\",\"value\":" + obj.ToString().ToLower() + "}";
                else if (obj is int)
                    str = "{\"type\":\"int\",\"value\":" + Convert.ToString(obj, CultureInfo.InvariantCulture) + "}";
                else if (obj is uint)
                    str = "{\"type\":\"uint\",\"value\":" + Convert.ToString(obj, CultureInfo.InvariantCulture) + "}";
                else if (obj is long)
                    str = "{\"type\":\"long\",\"value\":" + Convert.ToString(obj, CultureInfo.InvariantCulture) + "}";
                else if (obj is ulong)
                    str = "{\"type\":\"ulong\",\"value\":" + Convert.ToString(obj, CultureInfo.InvariantCulture) + "}";
                else if (obj is float)
                    str = "{\"type\":\"float\",\"value\":" + String.Format(CultureInfo.InvariantCulture, "{0:0.0###########}", obj) + "}";
                else if (obj is double)
                    str = "{\"type\":\"double\",\"value\":" + String.Format(CultureInfo.InvariantCulture, "{0:0.0###########}", obj) + "}";
                else if (obj is decimal)
                    str = "{\"type\":\"decimal\",\"value\":" + String.Format(CultureInfo.InvariantCulture, "{0:0.0###########}", obj) + "}";
                else if (obj is DateTime)
                    str = "{\"type\":\"DateTime\",\"value\":" + (((DateTime)obj).ToUniversalTime().Ticks / (double)TimeSpan.TicksPerSecond).ToString(CultureInfo.InvariantCulture) + "}";
                else if (obj is UnityEngine.Vector2)
                {
                    // Unity's Vector2, Rect and Matrix4x4 are written under the tags "Point",
                    // "Rectangle" and "AffineTransform" that _Deserialize matches. Each field uses
                    // invariant culture, so a comma decimal separator never appears.
                    UnityEngine.Vector2 p = (UnityEngine.Vector2)obj;
                    str = "{\"type\":\"Point\",\"value\":{\"x\":" + p.x.ToString(CultureInfo.InvariantCulture) + ",\"y\":" + p.y.ToString(CultureInfo.InvariantCulture) + "}}";
                }
                else if (obj is Size)
                {
                    // Size is written with width and height keys, matched by the "Size" branch of
                    // _Deserialize.
                    Size s = (Size)obj;
                    str = "{\"type\":\"Size\",\"value\":{\"width\":" + s.Width.ToString(CultureInfo.InvariantCulture) + ",\"height\":" + s.Height.ToString(CultureInfo.InvariantCulture) + "}}";
                }
                else if (obj is UnityEngine.Rect)
                {
                    UnityEngine.Rect r = (UnityEngine.Rect)obj;
                    str = "{\"type\":\"Rectangle\",\"value\":{\"x\":" + r.x.ToString(CultureInfo.InvariantCulture) + ",\"y\":" + r.y.ToString(CultureInfo.InvariantCulture) + ",\"width\":" + r.width.ToString(CultureInfo.InvariantCulture) + ",\"height\":" + r.height.ToString(CultureInfo.InvariantCulture) + "}}";
                }
                else if (obj is UnityEngine.Matrix4x4)
                {
                    UnityEngine.Matrix4x4 t = (UnityEngine.Matrix4x4)obj;
                    // Only six of the sixteen matrix entries are sent: a and b from row 0, c and d
                    // from row 1, tx and ty from row 2, all in columns 0 and 1. The rest are
                    // dropped and come back as zero.
                    str = "{\"type\":\"AffineTransform\",\"value\":{\"a\":" + t[0, 0].ToString(CultureInfo.InvariantCulture) + ",\"b\":" + t[0, 1].ToString(CultureInfo.InvariantCulture) + ",\"c\":" + t[1, 0].ToString(CultureInfo.InvariantCulture) + ",\"d\":" + t[1, 1].ToString(CultureInfo.InvariantCulture) + ",\"tx\":" + t[2, 0].ToString(CultureInfo.InvariantCulture) + ",\"ty\":" + t[2, 1].ToString(CultureInfo.InvariantCulture) + "}}";
                }
                else
                {
					// Any other struct must supply a public parameterless _Serialize method
					// returning its own JSON fragment, embedded unquoted under the struct's type
					// name; the matching static _Deserialize(object) is looked up when the tag
					// comes back.
					MethodInfo info = obj.GetType().GetMethod("_Serialize", new Type[] {});
				    if (info == null)
						throw new TELREVIKException("error serializing incompatible types: " + obj);
				    string objValue = info.Invoke(obj, null) as string;
                    str = "{\"type\":\"" + obj.GetType().Name + "\",\"value\":" + objValue + "}";
                }
            }
            else if (obj is IList)
            {
                // Every IList, arrays included, is written as an "Array" of fully tagged elements,
                // each serialized recursively; an empty list gives {"type":"Array","value":[]}.
                // The element type is not recorded, so the list comes back as object[].
                IList list = obj as IList;
                string value = "[";
                for (int i  = 0; i < list.Count; i++)
                {
                    if (i > 0)
                        value += ",";
                    value += _Serialize(list[i]);
                }
                value += "]";
                str = "{\"type\":\"Array\",\"value\":" + value + "}";
            }
            else if (obj is IDictionary)
            {
                // Dictionaries become an array of key/value pair objects rather than a JSON
                // object. JSON object keys must be strings, while these keys may be any
                // serializable value, each tagged on its own.
                IDictionary dict = obj as IDictionary;
                string value = "[";
                // i only marks whether a separator is needed, since a foreach over IDictionary has
                // no index.
                int i = 0;
                foreach (DictionaryEntry entry in dict)
                {
                    if (i > 0)
                        value += ",";
                    value += "{\"key\":" + _Serialize(entry.Key) + ",\"value\":" + _Serialize(entry.Value) + "}";
                    i++;
                }
                value += "]";
                str = "{\"type\":\"Dictionary\",\"value\":" + value + "}";
            }
            else
                throw new TELREVIKException("error serializing incompatible types: " + obj);
            return str;
        }
        
        /// <summary>
        /// De-serializes the specified JSON object or string.
        /// </summary>
        /// <param name="json">The JSON object or string to de-serialize</param>
        public static object _Deserialize(object json)
        {
            // Accepts either JSON text, which is parsed first, or an already-parsed
            // Dictionary<string,object>, which is what the recursive calls for array elements and
            // dictionary pairs pass. Any other input leaves set null, and the indexer below
            // throws.
            Dictionary<string,object> set = json as string != null ? Json.Deserialize(json as string) as Dictionary<string,object> : json as Dictionary<string,object>;
            // Both keys must be present; a missing one makes the indexer throw
            // KeyNotFoundException.
            string type = set["type"] as string;
            object value = set["value"];
            // Built-in tags are matched first and never touch _typeMap. Numbers go through
            // Convert.ChangeType, so whatever numeric type the JSON parser produced is converted
            // to the tagged one.
            if (type == "null")
                return null;
            else if (type == "bool")
                return (bool)Convert.ChangeType(value, typeof(bool));
            else if (type == "int")
                return (int)Convert.ChangeType(value, typeof(int));
            else if (type == "uint")
                return (uint)Convert.ChangeType(value, typeof(uint));
            else if (type == "long")
                return (long)Convert.ChangeType(value, typeof(long));
            else if (type == "ulong")
                return (ulong)Convert.ChangeType(value, typeof(ulong));
            else if (type == "float")
                return (float)Convert.ChangeType(value, typeof(float));
            else if (type == "double")
                return (double)Convert.ChangeType(value, typeof(double));
            else if (type == "decimal")
                return (decimal)Convert.ChangeType(value, typeof(decimal));
            else if (type == "string")
                return value as string;
            else if (type == "DateTime")
            {
                // The value counts seconds from DateTime's zero point (Ticks 0), as _Serialize
                // writes it after converting to UTC, not seconds from a Unix epoch; 1.5 becomes
                // 15,000,000 ticks. The cast to long drops any fraction of a tick, and the result
                // is always of kind Utc.
                return new DateTime((long)((double)Convert.ChangeType(value, typeof(double)) * TimeSpan.TicksPerSecond), DateTimeKind.Utc);
            }
            else if (type == "Point")
            {
                // Point, Size and Rectangle payloads are nested objects whose named fields are
                // each converted to float.
                Dictionary<string,object> dict = value as Dictionary<string,object>;
                float x = (float)Convert.ChangeType(dict["x"], typeof(float));
                float y = (float)Convert.ChangeType(dict["y"], typeof(float));
                return new UnityEngine.Vector2(x, y);
            }
            else if (type == "Size")
            {
                Dictionary<string,object> dict = value as Dictionary<string,object>;
                float width = (float)Convert.ChangeType(dict["width"], typeof(float));
                float height = (float)Convert.ChangeType(dict["height"], typeof(float));
                return new Size(width, height);
            }
            else if (type == "Rectangle")
            {
                Dictionary<string,object> dict = value as Dictionary<string,object>;
                float x = (float)Convert.ChangeType(dict["x"], typeof(float));
                float y = (float)Convert.ChangeType(dict["y"], typeof(float));
                float width = (float)Convert.ChangeType(dict["width"], typeof(float));
                float height = (float)Convert.ChangeType(dict["height"], typeof(float));
                return new UnityEngine.Rect(x, y, width, height);
            }
            else if (type == "AffineTransform")
            {
                Dictionary<string,object> dict = value as Dictionary<string,object>;
                // Starts from an all-zero matrix and fills only the six entries _Serialize writes,
                // so all others, including [2,2] and [3,3], stay zero.
                UnityEngine.Matrix4x4 t = new UnityEngine.Matrix4x4();
                t[0, 0] = (float)Convert.ChangeType(dict["a"], typeof(float));
                t[0, 1] = (float)Convert.ChangeType(dict["b"], typeof(float));
                t[1, 0] = (float)Convert.ChangeType(dict["c"], typeof(float));
                t[1, 1] = (float)Convert.ChangeType(dict["d"], typeof(float));
                t[2, 0] = (float)Convert.ChangeType(dict["tx"], typeof(float));
                t[2, 1] = (float)Convert.ChangeType(dict["ty"], typeof(float));
                return t;
            }
            else if (type == "Array")
            {
                // Every array comes back as object[] of recursively deserialized elements,
                // whatever list type was serialized.
                List<object> list = value as List<object>;
                object[] array = new object[list.Count];
                for (int i = 0; i < list.Count; i++)
                    array[i] = _Deserialize(list[i]);
                return array;
            }
            else if (type == "Dictionary")
            {
                List<object> list = value as List<object>;
                // Keys and values are rebuilt recursively, so a tagged key becomes its managed
                // value again. A repeated key keeps the last value, and a key that deserializes to
                // null makes the indexer throw.
                Dictionary<object,object> dict = new Dictionary<object,object>(list.Count);
                for (int i = 0; i < list.Count; i++)
                {
                    Dictionary<string,object> d = list[i] as Dictionary<string,object>;
                    object k = _Deserialize(d["key"]);
                    object v = _Deserialize(d["value"]);
                    dict[k] = v;
                }
                return dict;
            }
            // Any other tag is resolved once to a managed class, enum or struct and then served
            // from _typeMap.
            Type t2;
            if (!_typeMap.TryGetValue(type, out t2))
            {
                object[] classHierarchy = null;
                // The native hierarchy is asked for only on a device; a failure there is logged
                // and treated like an empty answer.
                if (CoreXT.IsDevice)
				{
					try
					{
						classHierarchy = _Deserialize(UP_getClassHierarchy(type)) as object[];
					}
					catch (Exception e)
					{
						Debug.Log("Error getting class hierarchy of type " + type + ": " + e.Message);
					}
				}
				// Without a usable hierarchy, the tag itself is the only candidate name.
				if (classHierarchy == null || classHierarchy.Length == 0)
				{
					classHierarchy = new object[] { type };
				}
				// Names are tried in the order returned and the first that resolves wins. For
				// example, with ["MyView","UIView"] and no binding for MyView, the tag maps to the
				// type found for UIView.
				for (int i = 0; i < classHierarchy.Length; i++)
				{
					string n = classHierarchy[i] as string;
					t2 = _GetType(n);
					if (t2 != null)
						break;
				}
				if (t2 == null)
					throw new TELREVIKException("error deserializing incompatible type: " + type);
				// The cache is keyed by the original tag, not the name that matched, so later
				// values with that tag skip the native query. A failed lookup throws before this
				// line and is retried on the next call.
				_typeMap[type] = t2;
            }
            // Reference types are rebuilt from the identifier by _ObjectCache and enums from their
            // numeric value. Other structs are rebuilt by their own static _Deserialize(object),
            // which receives the raw payload.
            if (t2.IsClass)
                return _ObjectCache._Create(t2, value as string);
			else if (t2.IsEnum)
				return Enum.ToObject(t2, value);
            else if (t2.IsValueType)
            {
                MethodInfo info = t2.GetMethod("_Deserialize", new Type[] { typeof(object) });
			    if (info == null)
					throw new TELREVIKException("error serializing incompatible types: " + type);
			    return info.Invoke(null, new object[] { value });
            }
			else
            	throw new TELREVIKException("error deserializing incompatible type: " + type);
        }

        /// <summary>
        /// Resolves a bare class name to a managed type: first as given, then in the namespace
        /// mapped from its two-letter prefix, then in a fixed list of namespaces in order. For
        /// "UIColor", the prefix "UI" yields TELREVIK.iOS.Native.UIKit.UIColor. The name must be at
        /// least two characters long, since Substring(0, 2) throws otherwise.
        /// </summary>
        private static Type _GetType(string name)
        {
            Type t = Type.GetType(name);
			if (t == null)
			{
		 		string namespaceName;
		 		if (_namespaceMap.TryGetValue(name.Substring(0, 2), out namespaceName))
					t = _FindType(namespaceName + "." + name);
				// A name whose prefix is unknown, or whose mapped namespace lacks it, falls
				// through to these namespaces; OpenGLES, CoreData, SpriteKit and EventKitUI have
				// no prefix entry and are reached only this way.
				if (t == null)
				{
					t = _FindType("TELREVIK.iOS.Native.Foundation." + name);
					if (t == null)
					{
	 					t = _FindType("TELREVIK.iOS.Native.UIKit." + name);
	 					if (t == null)
	 					{
	 						t = _FindType("TELREVIK.iOS.Native.CoreGraphics." + name);
	 						if (t == null)
	 						{
	 							t = _FindType("TELREVIK.iOS.Native.OpenGLES." + name);
	 							if (t == null)
	 							{
	 								t = _FindType("TELREVIK.iOS.Native.CoreData." + name);
	 								if (t == null)
	 								{
	 									t = _FindType("TELREVIK.iOS.Native.SpriteKit." + name);
	 									if (t == null)
	 									{
	 										t = _FindType("TELREVIK.iOS.Native.EventKitUI." + name);
	 									}
	 								}
	 							}
	 						}
	 					}
					}
				}
			}
            return t;
        }
        
        /// <summary>
        /// Type.GetType with a name lacking an assembly qualifier searches only the calling
        /// assembly and the core library, so every loaded assembly is then asked in turn. The first
        /// match wins, and null means none has it.
        /// </summary>
        private static Type _FindType(string name)
        {
            Type type = Type.GetType(name);
            if (type != null)
                return type;
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                type = a.GetType(name);
                if (type != null)
                    return type;
            }
            return null;
        }
		#endregion
    }
}
