using System;
using System.Collections.Generic;
using System.Globalization;
using TELREVIK.iOS.Native.Foundation;
using TELREVIK.iOS.Native.Internals;
using TELREVIK.iOS.Native.UIKit;
using TELREVIK.Utils;
using UnityEngine;
using Xunit;

public class SerializerTests
{
    /// <summary>
    /// Serializes and then deserializes, so every assertion checks both the encoding and the
    /// decoding of a value.
    /// </summary>
    static object RoundTrip(object value)
    {
        return _Serializer._Deserialize(_Serializer._Serialize(value));
    }

    [Fact]
    public void ScalarsRoundTrip()
    {
        Assert.Equal(true, RoundTrip(true));
        Assert.Equal(-7, RoundTrip(-7));
        // This value is above long.MaxValue, so it has to come back as a ulong rather than
        // overflowing a signed type.
        Assert.Equal(12345678901234567890UL, RoundTrip(12345678901234567890UL));
        Assert.Equal(2.5f, RoundTrip(2.5f));
        // Embedded double quotes must survive escaping.
        Assert.Equal("a \"b\"", RoundTrip("a \"b\""));
        Assert.Null(RoundTrip(null));
        Assert.Equal(UIAlertViewStyle.PlainTextInput, RoundTrip(UIAlertViewStyle.PlainTextInput));
        var date = new DateTime(2024, 2, 29, 13, 45, 7, DateTimeKind.Utc);
        Assert.Equal(date, RoundTrip(date));
    }

    [Fact]
    public void NumbersCrossUnderACommaDecimalCulture()
    {
        var culture = CultureInfo.CurrentCulture;
        // de-DE writes 2.5 as "2,5", so any culture-sensitive formatting or parsing of floats
        // would corrupt these values.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            var obj = new NSObject();
            obj.SetValueForKey(2.5f, "f");
            obj.SetValueForKey(new Rect(2.5f, 0, 10.5f, 20), "r");
            Assert.Equal(2.5f, obj.ValueForKey("f"));
            var r = (Rect)obj.ValueForKey("r");
            Assert.Equal((2.5f, 0f, 10.5f, 20f), (r.x, r.y, r.width, r.height));
        }
        finally
        {
            // Restores the culture so that later tests on this thread do not inherit de-DE.
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void GeometryRoundTrips()
    {
        var p = (Vector2)RoundTrip(new Vector2(1.5f, -2));
        Assert.Equal((1.5f, -2f), (p.x, p.y));
        var s = (Size)RoundTrip(new Size(3, 4));
        Assert.Equal((3f, 4f), (s.Width, s.Height));
        var r = (Rect)RoundTrip(new Rect(1, 2, 3, 4));
        Assert.Equal((1f, 2f, 3f, 4f), (r.x, r.y, r.width, r.height));
        var m = new Matrix4x4();
        m[0, 0] = 1; m[0, 1] = 2; m[1, 0] = 3; m[1, 1] = 4; m[2, 0] = 5; m[2, 1] = 7;
        var t = (Matrix4x4)RoundTrip(m);
        Assert.Equal((1f, 2f, 3f, 4f, 5f, 7f), (t[0, 0], t[0, 1], t[1, 0], t[1, 1], t[2, 0], t[2, 1]));
        Assert.Equal(new NSRange(2, 3), RoundTrip(new NSRange(2, 3)));
    }

    [Fact]
    public void CollectionsRoundTrip()
    {
        // A List comes back as object[], and the nested array does too.
        Assert.Equal(new object[] { 1, "two", new object[] { false } }, (object[])RoundTrip(new List<object> { 1, "two", new[] { false } }));
        // Keys of different types (a string and an int) keep their types, so both lookups still
        // hit.
        var dict = (Dictionary<object, object>)RoundTrip(new Dictionary<object, object> { ["a"] = 1, [2] = "b" });
        Assert.Equal(1, dict["a"]);
        Assert.Equal("b", dict[2]);
    }
}
