using System.Collections.Generic;
using TELREVIK.Utils;
using Xunit;

public class JsonTests
{
    [Fact]
    public void ReadsObjectsArraysAndNumbers()
    {
        var d = (Dictionary<string, object>)Json.Deserialize("{\"a\":[1,2.5,\"x\",true,null],\"b\":{}}");
        var a = (List<object>)d["a"];
        Assert.Equal(new object[] { 1L, 2.5, "x", true, null }, a);
        Assert.Empty((Dictionary<string, object>)d["b"]);
    }

    [Fact]
    public void EscapesRoundTrip()
    {
        string text = "q\"b\\n\n\t\u0001é";
        string json = Json.Serialize(text);
        Assert.Equal("\"q\\\"b\\\\n\\n\\t\\u0001é\"", json);
        Assert.Equal(text, Json.Deserialize(json));
        Assert.Equal("A", Json.Deserialize("\"\\u0041\""));
    }

    [Fact]
    public void WritesListsDictionariesAndInvariantNumbers()
    {
        var culture = System.Globalization.CultureInfo.CurrentCulture;
        System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("fr-FR");
        try
        {
            Assert.Equal("{\"k\":[1,1.5,false,null]}", Json.Serialize(new Dictionary<string, object> { ["k"] = new List<object> { 1, 1.5, false, null } }));
        }
        finally { System.Globalization.CultureInfo.CurrentCulture = culture; }
    }

    [Theory]
    [InlineData("")]
    [InlineData("{")]
    [InlineData("[1,]")]
    [InlineData("{\"a\" 1}")]
    [InlineData("tru")]
    [InlineData("\"open")]
    [InlineData("1 2")]
    public void BadInputGivesNull(string json)
    {
        Assert.Null(Json.Deserialize(json));
    }
}
