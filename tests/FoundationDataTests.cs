/*
 * Checks the Foundation value wrappers: byte data with search and file writes, URLs and HTTP
 * request and response objects, index sets, boxed small values, UUIDs, errors and enumerators.
 * Files are written to uniquely named temp paths. Enumerations that take a block are followed by
 * Host.Frame before their results are read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using TELREVIK.iOS.Native.Foundation;
using UnityEngine;
using Xunit;

public class FoundationDataTests
{
    static string TempPath(string name)
    {
        // A fresh Guid in "N" form (32 hex digits, no hyphens) prefixes the name, so runs never
        // share a file.
        return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + name);
    }

    [Fact]
    public void ByteData()
    {
        // The pair 3, 4 occurs at index 2 and again at index 5, so forward and backward searches
        // find different ranges.
        byte[] bytes = { 1, 2, 3, 4, 5, 3, 4 };
        NSData data = NSData.FromByteArray(bytes);
        Assert.Equal(bytes, data.ToByteArray());
        Assert.Equal(7u, data.Length());
        // A range at location 2 with length 3 covers the bytes 3, 4, 5.
        Assert.Equal(new byte[] { 3, 4, 5 }, data.Subdata(new NSRange(2, 3)).ToByteArray());

        NSData find = NSData.FromByteArray(new byte[] { 3, 4 });
        Assert.Equal(new NSRange(2, 2), data.RangeOfData(find, 0, new NSRange(0, 7)));
        Assert.Equal(new NSRange(5, 2), data.RangeOfData(find, NSDataSearchOptions.Backwards, new NSRange(0, 7)));
        // An anchored search must match at the start of the range; index 1 holds 2, so nothing is
        // found, and the not-found location reads as int.MaxValue once cast to int.
        Assert.Equal(int.MaxValue, (int)data.RangeOfData(find, NSDataSearchOptions.Anchored, new NSRange(1, 6)).location);

        string path = TempPath(".bin");
        Assert.True(data.WriteToFile(path, true));
        Assert.Equal(bytes, File.ReadAllBytes(path));
        Assert.True(new NSData(path).IsEqualToData(data));
        string urlPath = TempPath("url.bin");
        NSURL url = new NSURL(urlPath, false);
        // WithoutOverwriting lets the first write through because the file is new, and refuses the
        // second because the file now exists.
        Assert.True(data.WriteToURL(url, NSDataWritingOptions.WithoutOverwriting, null));
        Assert.Equal(bytes, new NSData(url).ToByteArray());
        Assert.False(data.WriteToURL(url, NSDataWritingOptions.WithoutOverwriting, null));
        File.Delete(path);
        File.Delete(urlPath);
    }

    [Fact]
    public void UrlsAndHttpObjects()
    {
        NSURL url = new NSURL("https://user@example.com:8080/a/b.txt?q=1#f");
        // The port comes back as the double 8080.0.
        Assert.Equal(("https", "user", "example.com", 8080.0), (url.Scheme(), url.User(), url.Host(), url.Port()));
        Assert.Equal(("/a/b.txt", "q=1", "f", "b.txt", "txt"), (url.Path(), url.Query(), url.Fragment(), url.LastPathComponent(), url.PathExtension()));
        Assert.Equal(new object[] { "/", "a", "b.txt" }, url.PathComponents());
        // Deleting the extension gives /a/b, deleting the last component gives /a/, then appending
        // c and png gives /a/c.png. The user, port, query and fragment stay as they were.
        Assert.Equal("https://user@example.com:8080/a/c.png?q=1#f", url.URLByDeletingPathExtension().URLByDeletingLastPathComponent().URLByAppendingPathComponent("c").URLByAppendingPathExtension("png").AbsoluteString());
        // ../c/d against /a/b.txt climbs from /a/ to / and gives /c/d, while RelativePath keeps
        // the text as given.
        NSURL relative = new NSURL("../c/d", url);
        Assert.Equal(("https://user@example.com:8080/c/d", "../c/d"), (relative.AbsoluteString(), relative.RelativePath()));
        Assert.True(relative.IsEqual(new NSURL("../c/d", new NSURL("https://user@example.com:8080/a/b.txt?q=1#f"))));

        NSURL file = NSURL.FileURL(new object[] { "/tmp", "x y", "z.txt" });
        Assert.True(file.IsFileURL());
        // The space is percent-encoded as %20 in the absolute string but stays plain in Path.
        Assert.Equal(("file:///tmp/x%20y/z.txt", "/tmp/x y/z.txt"), (file.AbsoluteString(), file.Path()));

        NSURLRequest request = new NSURLRequest(url);
        Assert.Equal((url.AbsoluteString(), "GET"), (request.URL().AbsoluteString(), request.HTTPMethod()));
        request.SetValueForKey(new Dictionary<object, object> { ["Accept"] = "text/html" }, "allHTTPHeaderFields");
        // The header set as Accept is found as accept, so the lookup ignores case.
        Assert.Equal("text/html", request.Value("accept"));

        var response = new NSHTTPURLResponse(url, 404, "HTTP/1.1", new Dictionary<object, object> { ["Content-Type"] = "text/plain" });
        Assert.Equal((404, "text/plain"), (response.StatusCode(), response.AllHeaderFields()["Content-Type"]));
        Assert.Equal("not found", NSHTTPURLResponse.LocalizedString(response.StatusCode()));
    }

    [Fact]
    public void IndexSets()
    {
        // The range at 2 with length 3 holds the indexes 2, 3 and 4.
        NSIndexSet set = new NSIndexSet(new NSRange(2, 3));
        Assert.Equal((false, true, true, false), (set.ContainsIndex(1), set.ContainsIndex(2), set.ContainsIndex(4), set.ContainsIndex(5)));
        Assert.Equal((3u, 2u, 4u), (set.Count(), set.FirstIndex(), set.LastIndex()));
        Assert.Equal((4u, 3u), (set.IndexGreaterThanIndex(3), set.IndexLessThanIndex(4)));

        var seen = new List<uint>();
        set.EnumerateIndexesUsingBlock((i, stop) => seen.Add(i));
        Host.Frame();
        Assert.Equal(new uint[] { 2, 3, 4 }, seen);

        // Of 2, 3 and 4, only 2 and 4 are even.
        NSIndexSet even = set.IndexesPassingTest((i, stop) => i % 2 == 0);
        Assert.Equal((2u, 2u, 4u), (even.Count(), even.FirstIndex(), even.LastIndex()));
        Assert.True(set.ContainsIndexes(even));
    }

    [Fact]
    public void SmallValues()
    {
        NSValue rect = NSValue.Value(new Rect(1, 2, 3, 4));
        Rect r = rect.CGRectValue();
        Assert.Equal((1f, 2f, 3f, 4f), (r.x, r.y, r.width, r.height));
        Assert.True(rect.IsEqualToValue(NSValue.Value(new Rect(1, 2, 3, 4))));
        // Boxed rects compare by value: one that differs only in height is unequal.
        Assert.False(rect.IsEqualToValue(NSValue.Value(new Rect(1, 2, 3, 5))));
        Vector2 p = NSValue.Value(new Vector2(1.5f, -2)).CGPointValue();
        Assert.Equal((1.5f, -2f), (p.x, p.y));
        Assert.Equal(new NSRange(2, 3), NSValue.Value(new NSRange(2, 3)).RangeValue());

        string text = NSUUID.UUID().UUIDString();
        Assert.True(Guid.TryParse(text, out _));
        // A lower-case UUID string parses and comes back as the same text UUIDString gave.
        Assert.Equal(text, new NSUUID(text.ToLowerInvariant()).UUIDString());
        // Text that is not a UUID gives a nil wrapper.
        Assert.True(new NSUUID("not a uuid").IsNil);
        Assert.Equal(NSNull.Null().Uuid, NSNull.Null().Uuid);

        string missing = TempPath("missing.bin");
        NSError error = new NSError();
        // Reading a missing file through the constructor that takes an error gives a nil wrapper.
        // It also fills the given NSError with NSCocoaErrorDomain code 260 and a description that
        // contains the path.
        Assert.True(new NSData(missing, 0, error).IsNil);
        Assert.Equal(("NSCocoaErrorDomain", 260), (error.Domain(), error.Code()));
        Assert.Contains(missing, error.LocalizedDescription());

        NSEnumerator items = new NSEnumerator();
        items.SetValueForKey(new object[] { "a", 2, true }, "array");
        // NextObject takes "a", AllObjects returns the rest, and after that the enumerator is
        // spent and gives null.
        Assert.Equal("a", items.NextObject());
        Assert.Equal(new object[] { 2, true }, items.AllObjects());
        Assert.Null(items.NextObject());
    }

    [Fact]
    public void FromByteArrayGivesNullForNullAndEmptyDataForEmpty()
    {
        // Null input gives null, while an empty array gives data of length zero.
        Assert.Null(NSData.FromByteArray(null));
        NSData empty = NSData.FromByteArray(new byte[0]);
        Assert.Equal(0u, empty.Length());
        Assert.Empty(empty.ToByteArray());
    }

    [Fact]
    public void ReverseEnumerationWalksDownward()
    {
        // 0 to 5 without 3 leaves 0, 1, 2, 4 and 5.
        NSIndexSet set = new NSIndexSet(new NSRange(0, 6)).IndexesPassingTest((i, stop) => i != 3);
        var indexes = new List<uint>();
        var ranges = new List<NSRange>();
        // The range at 1 with length 4 spans 1 to 4. Of these, the set holds 1, 2 and 4, which are
        // walked as 4, 2, 1.
        set.EnumerateIndexesInRange(new NSRange(1, 4), NSEnumerationOptions.Reverse, (i, stop) => indexes.Add(i));
        // The set's runs are 4–5 and 0–2, so walking in reverse gives (4, 2) first, then (0, 3).
        set.EnumerateRanges(NSEnumerationOptions.Reverse, (range, stop) => ranges.Add(range));
        Host.Frame();
        Assert.Equal(new uint[] { 4, 2, 1 }, indexes);
        Assert.Equal(new[] { new NSRange(4, 2), new NSRange(0, 3) }, ranges);
        // Searching from the top, 5 and 4 fail i < 3, and 2 is the first to pass.
        Assert.Equal(2u, set.Index(NSEnumerationOptions.Reverse, (i, stop) => i < 3));
    }

    [Fact]
    public void NSRangeEquality()
    {
        NSRange a = new NSRange(2, 3);
        Assert.True(a == new NSRange(2, 3) && a.Equals(new NSRange(2, 3)) && a.GetHashCode() == new NSRange(2, 3).GetHashCode());
        // Equality needs both location and length to match, so the swapped pair (3, 2) differs
        // too.
        Assert.True(a != new NSRange(2, 4) && a != new NSRange(3, 3) && a != new NSRange(3, 2));
        Assert.False(a.Equals(new NSRange(3, 2)) || a.Equals((object)"(2,3)"));
    }
}
