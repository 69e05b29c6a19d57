// Stand-in for the iPhone: web views. A load asks the delegate, then starts, and finishes or fails:
// a file URL must name a file that exists, and a host must resolve through DNS. No page is fetched
// or run; the history of loaded requests is kept for going back and forward.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace iOSDevice
{
    public static partial class Device
    {
        /// <summary>The requests the web view loaded, oldest first, kept as uuids in a property.</summary>
        static List<string> History(Obj web)
        {
            return new List<string>((web["history"] ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries));
        }

        static int HistoryAt(Obj web)
        {
            return web["historyAt"] == null ? -1 : int.Parse(web["historyAt"]);
        }

        static object UP_UIWebView_loadRequest_(Call c)
        {
            Obj web = c.Self, request = c.Obj(1);
            if (request != null && LoadPage(web, request, 5, true)) Visit(web, request);
            return null;
        }

        static object UP_UIWebView_loadHTMLString_baseURL_(Call c) { return LoadContent(c.Self, c.Obj(2)); }

        static object UP_UIWebView_loadData_MIMEType_textEncodingName_baseURL_(Call c) { return LoadContent(c.Self, c.Obj(4)); }

        /// <summary>Content given in place loads under a request for its base URL, or about:blank.</summary>
        static object LoadContent(Obj web, Obj baseUrl)
        {
            baseUrl = baseUrl ?? NewUrl("about:blank");
            Obj request = New("NSURLRequest");
            request["URL"] = baseUrl.Uuid;
            if (LoadPage(web, request, 5, false)) Visit(web, request);
            return null;
        }

        /// <summary>A page that loaded drops the pages ahead of the current one.</summary>
        static void Visit(Obj web, Obj request)
        {
            List<string> history = History(web);
            int at = HistoryAt(web) + 1;
            history.RemoveRange(at, history.Count - at);
            history.Add(request.Uuid);
            web["history"] = string.Join(",", history);
            web["historyAt"] = at.ToString();
        }

        static object UP_UIWebView_get_canGoBack(Call c) { return HistoryAt(c.Self) > 0; }

        static object UP_UIWebView_get_canGoForward(Call c) { return HistoryAt(c.Self) < History(c.Self).Count - 1; }

        static object UP_UIWebView_goBack(Call c) { return Go(c.Self, -1); }

        static object UP_UIWebView_goForward(Call c) { return Go(c.Self, 1); }

        static object Go(Obj web, int step)
        {
            List<string> history = History(web);
            int at = HistoryAt(web) + step;
            if (at >= 0 && at < history.Count && LoadPage(web, Find(history[at]), 2, true)) web["historyAt"] = at.ToString();
            return null;
        }

        static object UP_UIWebView_reload(Call c)
        {
            Obj request = Find(c.Self["request"]);
            if (request != null) LoadPage(c.Self, request, 3, true);
            return null;
        }

        /// <summary>No script engine runs here.</summary>
        static object UP_UIWebView_stringByEvaluatingJavaScriptFromString_(Call c) { return ""; }

        /// <summary>
        /// Asks shouldStartLoad; if allowed, the request becomes the web view's, and the load starts
        /// and then finishes, or fails with an NSError when fetched is set and the URL can't be
        /// reached. Returns whether the page finished loading.
        /// </summary>
        static bool LoadPage(Obj web, Obj request, int navigationType, bool fetched)
        {
            string args = "{\"webView\":\"" + web.Uuid + "\"";
            string answer = CallDelegate(web.Uuid, "webView:shouldStartLoadWithRequest:navigationType:", args + ",\"request\":\"" + request.Uuid + "\",\"navigationType\":" + navigationType + "}");
            if (answer != null && !(Values.Parse(answer) is true)) return false;
            web["request"] = request.Uuid;
            web["loading"] = "1";
            CallDelegate(web.Uuid, "webViewDidStartLoad:", args + "}");
            Obj error = fetched ? Unreachable(Find(request["URL"])) : null;
            web["loading"] = "0";
            if (error == null) CallDelegate(web.Uuid, "webViewDidFinishLoad:", args + "}");
            else CallDelegate(web.Uuid, "webView:didFailLoadWithError:", args + ",\"error\":\"" + error.Uuid + "\"}");
            return error == null;
        }

        /// <summary>An NSError when the URL's file is missing or its host does not resolve; else null.</summary>
        static Obj Unreachable(Obj url)
        {
            Uri uri = url?.Data as Uri;
            if (uri == null) return UrlError(-1000, "unsupported URL");
            try
            {
                if (uri.IsFile) File.OpenRead(uri.LocalPath).Dispose();
                else if (uri.Host.Length > 0) Dns.GetHostAddresses(uri.DnsSafeHost);
                return null;
            }
            catch (Exception e)
            {
                return UrlError(uri.IsFile ? -1100 : -1003, e.Message);
            }
        }

        static Obj UrlError(int code, string description)
        {
            Obj error = New("NSError");
            error["domain"] = "NSURLErrorDomain";
            error["code"] = code.ToString();
            error["localizedDescription"] = description;
            return error;
        }
    }
}
