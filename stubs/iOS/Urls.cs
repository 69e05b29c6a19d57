// Stand-in for the iPhone: NSURL, parsed and derived through Uri and Path, and the URL request and
// response objects that keep the fields they were built with.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace iOSDevice
{
    public static partial class Device
    {
        /// <summary>
        /// A URL keeps its string as given and its base URL; Data holds the absolute Uri, or null
        /// for a relative URL with no base. Gives null for a string that is no URL.
        /// </summary>
        public static Obj NewUrl(string text, Obj baseUrl = null, string className = "NSURL")
        {
            Uri uri = null;
            bool ok = baseUrl?.Data is Uri b ? Uri.TryCreate(b, text, out uri)
                : Regex.IsMatch(text ?? "", "^[A-Za-z][A-Za-z0-9+.-]*:") ? Uri.TryCreate(text, UriKind.Absolute, out uri)
                : Uri.TryCreate(text, UriKind.Relative, out _);
            if (!ok) return null;
            Obj url = New(className);
            url.Data = uri;
            url["relativeString"] = text;
            url["baseURL"] = baseUrl?.Uuid;
            return url;
        }

        static Obj FileUrl(string path, bool isDirectory, string className = "NSURL")
        {
            string full = Path.GetFullPath(path);
            return NewUrl(new Uri(isDirectory && !full.EndsWith("/") ? full + "/" : full).AbsoluteUri, null, className);
        }

        /// <summary>The local path of a file URL, or null.</summary>
        public static string FilePath(Obj url)
        {
            return url?.Data is Uri u && u.IsFile ? u.LocalPath : null;
        }

        static string AbsoluteString(Obj url)
        {
            return url == null ? null : url["baseURL"] == null || !(url.Data is Uri u) ? url["relativeString"] : u.AbsoluteUri;
        }

        /// <summary>The decoded path, without a trailing slash; the relative part's path when asked.</summary>
        static string UrlPath(Obj url, bool relative = false)
        {
            string p = url.Data is Uri u && !(relative && url["baseURL"] != null) ? u.AbsolutePath : Regex.Replace(url["relativeString"] ?? "", "[?#].*", "");
            p = Uri.UnescapeDataString(p);
            return p.Length > 1 ? p.TrimEnd('/') : p;
        }

        static Uri Url(Call c) { return c.Self?.Data as Uri; }

        /// <summary>A part of the absolute URL; null where it is missing or empty.</summary>
        static string Part(Call c, Func<Uri, string> part)
        {
            string s = Url(c) == null ? null : part(Url(c));
            return string.IsNullOrEmpty(s) ? null : s;
        }

        static object UP_NSURL_alloc_initWithString_(Call c) { return NewUrl(c[1], null, c[0]); }
        static object UP_NSURL_alloc_initWithString_relativeToURL_(Call c) { return NewUrl(c[1], c.Obj(2), c[0]); }
        static object UP_NSURL_alloc_initWithScheme_host_path_(Call c) { return NewUrl(c[1] + "://" + c[2] + c[3], null, c[0]); }
        static object UP_NSURL_alloc_initFileURLWithPath_isDirectory_(Call c) { return FileUrl(c[1], c.Bool(2), c[0]); }

        static object UP_NSURL_fileURLWithPathComponents_(Call c)
        {
            return FileUrl(Path.Combine(((List<object>)c.Value(0)).Cast<string>().ToArray()), false);
        }

        static object UP_NSURL_absoluteString(Call c) { return AbsoluteString(c.Self); }
        static object UP_NSURL_absoluteURL(Call c) { return c.Self["baseURL"] == null ? c.Self : NewUrl(AbsoluteString(c.Self)); }
        static object UP_NSURL_scheme(Call c) { return Part(c, u => u.Scheme); }
        static object UP_NSURL_host(Call c) { return Part(c, u => u.Host); }
        static object UP_NSURL_port(Call c) { return Url(c) == null || Url(c).IsDefaultPort ? 0 : Url(c).Port; }
        static object UP_NSURL_user(Call c) { return Part(c, u => Uri.UnescapeDataString(u.UserInfo.Split(':')[0])); }
        static object UP_NSURL_password(Call c) { return Part(c, u => u.UserInfo.Contains(':') ? Uri.UnescapeDataString(u.UserInfo.Substring(u.UserInfo.IndexOf(':') + 1)) : null); }
        static object UP_NSURL_query(Call c) { return Part(c, u => u.Query.Length > 0 ? u.Query.Substring(1) : null); }
        static object UP_NSURL_fragment(Call c) { return Part(c, u => u.Fragment.Length > 0 ? u.Fragment.Substring(1) : null); }
        static object UP_NSURL_parameterString(Call c) { return Part(c, u => Regex.Match(u.AbsolutePath, ";([^/]*)$").Groups[1].Value); }
        static object UP_NSURL_path(Call c) { return UrlPath(c.Self); }
        static object UP_NSURL_relativePath(Call c) { return UrlPath(c.Self, true); }
        static object UP_NSURL_isFileURL(Call c) { return Url(c)?.IsFile == true; }
        static object UP_NSURL_filePathURL(Call c) { return Url(c)?.IsFile == true ? c.Self : null; }

        static object UP_NSURL_lastPathComponent(Call c)
        {
            string p = UrlPath(c.Self);
            return p == "/" ? p : Path.GetFileName(p);
        }

        static object UP_NSURL_pathExtension(Call c) { return Path.GetExtension(UrlPath(c.Self)).TrimStart('.'); }

        static object UP_NSURL_pathComponents(Call c)
        {
            string p = UrlPath(c.Self);
            List<string> parts = p.Split('/', StringSplitOptions.RemoveEmptyEntries).ToList();
            if (p.StartsWith("/")) parts.Insert(0, "/");
            return Values.Ser(parts);
        }

        /// <summary>What follows the scheme; for a URL with a base, its relative string.</summary>
        static object UP_NSURL_resourceSpecifier(Call c)
        {
            string s = c.Self["relativeString"];
            return c.Self["baseURL"] == null && Url(c) != null ? s.Substring(s.IndexOf(':') + 1) : s;
        }

        /// <summary>Equal URLs have the same relative string and the same base.</summary>
        static object UP_NSURL_isEqual_(Call c)
        {
            return c.Value(1) is Obj other && other["relativeString"] == c.Self["relativeString"] && AbsoluteString(Find(other["baseURL"])) == AbsoluteString(Find(c.Self["baseURL"]));
        }

        static object UP_NSURL_checkResourceIsReachableAndReturnError_(Call c)
        {
            return FileWork(FilePath(c.Self), c.Obj(1), false, p => File.GetAttributes(p));
        }

        /// <summary>A new absolute URL whose decoded path is changed; the rest stays.</summary>
        static Obj WithPath(Call c, Func<string, string> change)
        {
            Uri u = Url(c);
            return u == null ? null : NewUrl(new UriBuilder(u) { Path = change(Uri.UnescapeDataString(u.AbsolutePath)) }.Uri.AbsoluteUri);
        }

        static string Append(string path, string component) { return (path.EndsWith("/") ? path : path + "/") + component; }

        static object UP_NSURL_standardizedURL(Call c) { return Url(c) == null ? c.Self : NewUrl(Url(c).AbsoluteUri); }
        static object UP_NSURL_URLByAppendingPathComponent_(Call c) { return WithPath(c, p => Append(p, c[1])); }
        static object UP_NSURL_URLByAppendingPathComponent_isDirectory_(Call c) { return WithPath(c, p => Append(p, c[1]) + (c.Bool(2) ? "/" : "")); }
        static object UP_NSURL_URLByAppendingPathExtension_(Call c) { return WithPath(c, p => p.TrimEnd('/') + "." + c[1]); }
        static object UP_NSURL_URLByDeletingPathExtension(Call c) { return WithPath(c, p => Path.ChangeExtension(p.TrimEnd('/'), null)); }
        static object UP_NSURL_URLByStandardizingPath(Call c) { return WithPath(c, Path.GetFullPath); }
        /// <summary>
        /// ResolveLinkTarget follows only a link at the last path component, so in this stub a
        /// symlinked directory earlier in the path stays unresolved, whereas NSURL resolves links
        /// in every component.
        /// </summary>
        static object UP_NSURL_URLByResolvingSymlinksInPath(Call c) { return WithPath(c, p => new FileInfo(p).ResolveLinkTarget(true)?.FullName ?? Path.GetFullPath(p)); }

        static object UP_NSURL_URLByDeletingLastPathComponent(Call c)
        {
            return WithPath(c, p => p.Substring(0, p.TrimEnd('/').LastIndexOf('/') + 1));
        }

        // ---- requests and responses ----

        static Obj NewRequest(Call c, string cachePolicy, string timeout)
        {
            Obj request = New(c[0]);
            request["URL"] = c[1];
            request["HTTPMethod"] = "GET";
            request["cachePolicy"] = cachePolicy;
            request["timeoutInterval"] = timeout;
            return request;
        }

        static object UP_NSURLRequest_alloc_initWithURL_(Call c) { return NewRequest(c, "0", "60"); }
        static object UP_NSURLRequest_alloc_initWithURL_cachePolicy_timeoutInterval_(Call c) { return NewRequest(c, c[2], c[3]); }

        /// <summary>Header names match whatever their case.</summary>
        static object UP_NSURLRequest_valueForHTTPHeaderField_(Call c)
        {
            Dictionary<object, object> headers = Values.Parse(c.Self["allHTTPHeaderFields"]) as Dictionary<object, object>;
            return headers?.FirstOrDefault(h => string.Equals(h.Key as string, c[1], StringComparison.OrdinalIgnoreCase)).Value as string;
        }

        static object UP_NSURLResponse_alloc_initWithURL_MIMEType_expectedContentLength_textEncodingName_(Call c)
        {
            Obj response = New(c[0]);
            response["URL"] = c[1];
            response["MIMEType"] = c[2];
            response["expectedContentLength"] = c[3];
            response["textEncodingName"] = c[4];
            return response;
        }

        static object UP_NSURLResponse_alloc_initWithURL_statusCode_HTTPVersion_headerFields_(Call c)
        {
            Obj response = New(c[0]);
            response["URL"] = c[1];
            response["statusCode"] = c[2];
            response["HTTPVersion"] = c[3];
            response["allHeaderFields"] = c[4];
            return response;
        }

        /// <summary>The status's reason phrase, in lower case as iOS gives it; empty for an unknown code.</summary>
        static object UP_NSHTTPURLResponse_localizedStringForStatusCode_(Call c)
        {
            // A code below 0 or above 999 makes the HttpResponseMessage constructor throw here,
            // whereas iOS still returns a string.
            return new HttpResponseMessage((HttpStatusCode)c.Int(0)).ReasonPhrase?.ToLowerInvariant() ?? "";
        }
    }
}
