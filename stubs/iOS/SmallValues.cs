// Stand-in for the iPhone: small Foundation values. NSValue keeps the serialized value it boxes,
// NSUUID a Guid, and NSEnumerator walks the array stored in its "array" property.
using System;
using System.Collections.Generic;
using System.Linq;
using TELREVIK.Utils;

namespace iOSDevice
{
    public static partial class Device
    {
        static Obj Box(Call c)
        {
            Obj value = New("NSValue");
            value["value"] = c[0];
            return value;
        }

        static object UP_NSValue_valueWithCGPoint_(Call c) { return Box(c); }
        static object UP_NSValue_valueWithCGSize_(Call c) { return Box(c); }
        static object UP_NSValue_valueWithCGRect_(Call c) { return Box(c); }
        static object UP_NSValue_valueWithCGAffineTransform_(Call c) { return Box(c); }
        static object UP_NSValue_valueWithRange_(Call c) { return Box(c); }
        static object UP_NSValue_valueWithNonretainedObject_(Call c) { return Box(c); }
        static object UP_NSValue_CGPointValue(Call c) { return c.Self["value"]; }
        static object UP_NSValue_CGSizeValue(Call c) { return c.Self["value"]; }
        static object UP_NSValue_CGRectValue(Call c) { return c.Self["value"]; }
        static object UP_NSValue_CGAffineTransformValue(Call c) { return c.Self["value"]; }
        static object UP_NSValue_rangeValue(Call c) { return c.Self["value"]; }
        static object UP_NSValue_nonretainedObjectValue(Call c) { return Values.Parse(c.Self["value"]) as Obj; }

        /// <summary>Two values are equal when they box the same type and contents.</summary>
        static object UP_NSValue_isEqualToValue_(Call c) { return c.Obj(1) != null && c.Obj(1)["value"] == c.Self["value"]; }

        static object UP_NSUUID_UUID(Call c)
        {
            Obj uuid = New("NSUUID");
            uuid.Data = Guid.NewGuid();
            return uuid;
        }

        /// <summary>Only the 8-4-4-4-12 hex form parses; anything else gives no object.</summary>
        static object UP_NSUUID_alloc_initWithUUIDString_(Call c)
        {
            if (!Guid.TryParseExact(c[1] ?? "", "D", out Guid g)) return null;
            Obj uuid = New(c[0]);
            uuid.Data = g;
            return uuid;
        }

        /// <summary>An NSUUID made by plain alloc/init gets a new random Guid, as on iOS.</summary>
        static object UP_NSUUID_UUIDString(Call c)
        {
            Obj self = c.Self;
            if (!(self.Data is Guid g)) self.Data = g = Guid.NewGuid();
            return g.ToString().ToUpperInvariant();
        }

        /// <summary>The items of the enumerator's array, as JSON trees; Data holds the position.</summary>
        static List<object> Items(Obj enumerator)
        {
            return (Json.Deserialize(enumerator["array"] ?? "") as Dictionary<string, object>)?["value"] as List<object> ?? new List<object>();
        }

        static object UP_NSEnumerator_nextObject(Call c)
        {
            Obj self = c.Self;
            List<object> items = Items(self);
            int at = self.Data is int i ? i : 0;
            if (at >= items.Count) return Values.Null;
            self.Data = at + 1;
            return Json.Serialize(items[at]);
        }

        static object UP_NSEnumerator_allObjects(Call c)
        {
            Obj self = c.Self;
            List<object> items = Items(self);
            int at = self.Data is int i ? i : 0;
            self.Data = items.Count;
            return Json.Serialize(new Dictionary<string, object> { ["type"] = "Array", ["value"] = items.Skip(at).ToList() });
        }
    }
}
