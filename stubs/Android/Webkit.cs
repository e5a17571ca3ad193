// Stand-in for Mono.Android: Android.Webkit web view (keeps the page it was given; no rendering, no JavaScript).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.Webkit
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class JavascriptInterfaceAttribute : Attribute
    {
    }

    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }

        public bool DomStorageEnabled { get; set; }

        public ZoomDensity DefaultZoom { get; set; }

        public void SetAppCacheEnabled(bool flag)
        {
        }

        public void SetPluginState(PluginState state)
        {
        }

        public void SetSupportMultipleWindows(bool support)
        {
        }

        public void SetSupportZoom(bool support)
        {
        }

        public void SetGeolocationEnabled(bool flag)
        {
        }

        public void SetLayoutAlgorithm(LayoutAlgorithm l)
        {
        }

        public enum PluginState
        {
            On = 0,
            Off = 2,
        }

        public enum ZoomDensity
        {
            Far = 0,
        }

        public enum LayoutAlgorithm
        {
            SingleColumn = 1,
        }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual void OnPageFinished(WebView view, string url)
        {
        }

        public virtual bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            return false;
        }

        public virtual bool ShouldOverrideKeyEvent(WebView view, KeyEvent e)
        {
            return false;
        }
    }

    /// <summary>
    /// A web view keeps the HTML it loads and shows its text; a tap on one of its links hands the
    /// link to the client as Android does (ShouldOverrideUrlLoading).
    /// </summary>
    public class WebView : ViewGroup
    {
        WebViewClient client;
        readonly Dictionary<string, Java.Lang.Object> bridges = new Dictionary<string, Java.Lang.Object>();

        public WebView(Context context) : base(context)
        {
        }

        public WebSettings Settings { get; } = new WebSettings();

        public ScrollbarStyles ScrollBarStyle { get; set; }

        /// <summary>The page loaded last.</summary>
        public string Html { get; private set; }

        public string Url { get; private set; }

        public void SetWebViewClient(WebViewClient client)
        {
            this.client = client;
        }

        public void AddJavascriptInterface(Java.Lang.Object obj, string interfaceName)
        {
            bridges[interfaceName] = obj;
        }

        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
        {
            Html = data;
            Url = baseUrl ?? "about:blank";
            new Handler(Looper.MainLooper).Post(() => client?.OnPageFinished(this, Url));
        }

        /// <summary>A javascript: URL would run in the page, which is not run here.</summary>
        public void LoadUrl(string url)
        {
            if (!url.StartsWith("javascript:", StringComparison.Ordinal))
            {
                Html = null;
                Url = url;
                new Handler(Looper.MainLooper).Post(() => client?.OnPageFinished(this, Url));
            }
        }

        /// <summary>The page's text as a reader sees it: tags out, entities and blank runs folded.</summary>
        internal string Text
        {
            get
            {
                if (Html == null)
                {
                    return Url;
                }
                var body = Regex.Replace(Html, "<(head|style|script)[^>]*>.*?</\\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                body = Regex.Replace(body, "<[^>]+>", " ");
                return Regex.Replace(System.Net.WebUtility.HtmlDecode(body), "\\s+", " ").Trim();
            }
        }

        /// <summary>
        /// The page's links: address and text. An element with an onclick is a link too, its
        /// address "javascript:" and the call.
        /// </summary>
        internal List<(string Href, string Text)> Links
        {
            get
            {
                var html = Html ?? "";
                var anchors = Regex.Matches(html, "<a\\s[^>]*href=\"([^\"]*)\"[^>]*>(.*?)</a>", RegexOptions.Singleline | RegexOptions.IgnoreCase)
                    .Select(m => (Index: m.Index, Href: m.Groups[1].Value, Text: m.Groups[2].Value));
                var clicks = Regex.Matches(html, "<(\\w+)[^>]*\\sonclick\\s*=\\s*([\"'])(.*?)\\2[^>]*>(.*?)</\\1>", RegexOptions.Singleline | RegexOptions.IgnoreCase)
                    .Select(m => (Index: m.Index, Href: "javascript:" + m.Groups[3].Value, Text: m.Groups[4].Value));
                return anchors.Concat(clicks).OrderBy(l => l.Index)
                    .Select(l => (l.Href, System.Net.WebUtility.HtmlDecode(Regex.Replace(l.Text, "<[^>]+>", "")).Trim())).ToList();
            }
        }

        /// <summary>The user taps a link of the page: the client may take it, else the view loads it.</summary>
        internal void Follow(string href)
        {
            if (href.StartsWith("javascript:", StringComparison.Ordinal))
            {
                Call(href.Substring("javascript:".Length));
            }
            else if (client == null || !client.ShouldOverrideUrlLoading(this, href))
            {
                LoadUrl(href);
            }
        }

        /// <summary>
        /// Runs an onclick call such as open_region("1"): no script engine runs here, but a page
        /// function that only hands its arguments to the app's JavaScript interface
        /// (function f(data) { Bridge.Method(data); }) calls that interface's method, as the page
        /// would.
        /// </summary>
        void Call(string script)
        {
            var call = Regex.Match(script.Trim().TrimEnd(';'), "^(\\w+)\\((.*)\\)$", RegexOptions.Singleline);
            if (!call.Success)
            {
                return;
            }
            var values = Regex.Matches(call.Groups[2].Value, "\"([^\"]*)\"|'([^']*)'|([^,\\s]+)")
                .Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value).ToList();
            var function = Regex.Match(Html ?? "", "function\\s+" + call.Groups[1].Value + "\\s*\\(([^)]*)\\)\\s*\\{\\s*(\\w+)\\.(\\w+)\\(([^)]*)\\)\\s*;?\\s*\\}");
            if (!function.Success || !bridges.TryGetValue(function.Groups[2].Value, out var bridge))
            {
                return;
            }
            var parameters = function.Groups[1].Value.Split(',').Select(p => p.Trim()).ToList();
            var arguments = function.Groups[4].Value.Split(',', StringSplitOptions.RemoveEmptyEntries)
                .Select(a => parameters.IndexOf(a.Trim()))
                .Select(i => (object)(i >= 0 && i < values.Count ? values[i] : null)).ToArray();
            var method = bridge.GetType().GetMethod(function.Groups[3].Value);
            if (method != null && method.GetCustomAttributes(typeof(JavascriptInterfaceAttribute), false).Length > 0)
            {
                method.Invoke(bridge, arguments);
            }
        }
    }
}
