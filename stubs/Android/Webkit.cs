// Stand-in for Mono.Android's Android.Webkit: a WebView that loads pages over HTTP with a cookie store and
// calls its WebViewClient as Android does. Url, PageHtml, PageText, PageLoad, FollowLink and SubmitForm are the host's hooks.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using AndroidStandIn;

namespace Android.Webkit
{
    public interface IWebResourceRequest
    {
        Android.Net.Uri Url { get; }
        string Method { get; }
        bool IsRedirect { get; }
        bool HasGesture { get; }
        bool IsForMainFrame { get; }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual void OnPageStarted(WebView view, string url, Bitmap favicon)
        {
        }

        public virtual void OnPageFinished(WebView view, string url)
        {
        }

        public virtual bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            return false;
        }

        public virtual bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
        {
            return ShouldOverrideUrlLoading(view, request.Url.ToString());
        }
    }

    // One cookie store for every web view of the process, as on Android.
    public sealed class CookieManager : Java.Lang.Object
    {
        private CookieContainer _cookies = new CookieContainer();
        private bool _acceptCookie = true;

        public static CookieManager Instance { get; } = new CookieManager();

        public void SetAcceptCookie(bool accept)
        {
            _acceptCookie = accept;
        }

        public bool AcceptCookie()
        {
            return _acceptCookie;
        }

        // value is a Set-Cookie header value; a bare host (no scheme) is taken as http://host/.
        public void SetCookie(string url, string value)
        {
            var uri = ToUri(url);
            if (uri == null || string.IsNullOrEmpty(value))
            {
                return;
            }
            lock (_cookies)
            {
                try
                {
                    _cookies.SetCookies(uri, value);
                }
                catch (CookieException)
                {
                }
            }
        }

        // "name=value; name2=value2" for the URL, or null when there is none.
        public string GetCookie(string url)
        {
            var uri = ToUri(url);
            if (uri == null)
            {
                return null;
            }
            lock (_cookies)
            {
                var header = _cookies.GetCookieHeader(uri);
                return header.Length == 0 ? null : header;
            }
        }

        // The process died: cookies without an expiry lived only in its memory.
        internal void DropSessionCookies()
        {
            lock (_cookies)
            {
                var kept = new CookieContainer();
                foreach (Cookie cookie in _cookies.GetAllCookies())
                {
                    if (cookie.Expires != DateTime.MinValue)
                    {
                        kept.Add(cookie);
                    }
                }
                _cookies = kept;
            }
        }

        private static System.Uri ToUri(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return null;
            }
            if (!url.Contains("://"))
            {
                url = "http://" + url.TrimStart('.');
            }
            return System.Uri.TryCreate(url, UriKind.Absolute, out var uri) && (uri.Scheme == "http" || uri.Scheme == "https") ? uri : null;
        }
    }

    public class WebView : Android.Views.ViewGroup
    {
        private static readonly HttpClient Http = new HttpClient(new SocketsHttpHandler { AllowAutoRedirect = false, UseCookies = false });
        private static readonly Regex AttributePattern = new Regex(@"([\w:-]+)\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+))");
        private static readonly RegexOptions HtmlOptions = RegexOptions.Singleline | RegexOptions.IgnoreCase;
        private readonly List<string> _history = new List<string>();
        private int _historyIndex = -1;
        private WebViewClient _client = new WebViewClient();

        public WebView(Context context) : base(context)
        {
        }

        public string Url { get; private set; }

        // The HTML of the page on screen (the host's and tests' view of it).
        public string PageHtml { get; private set; }

        // The text of the page on screen as the user reads it; a form's fields show as [name].
        public string PageText => TextOf(Regex.Replace(PageHtml ?? "", @"<(head|script|style)\b.*?</\1>|<(?:input|select|textarea)\b(?![^>]*type=""hidden"")[^>]*\bname=""([^""]*)""[^>]*>|<[^>]*>",
            m => m.Groups[2].Success ? " [" + m.Groups[2].Value + "] " : " ", HtmlOptions));

        // Completes once the latest load has called OnPageFinished.
        public Task PageLoad { get; private set; } = Task.CompletedTask;

        public WebViewClient WebViewClient => _client;

        public void SetWebViewClient(WebViewClient client)
        {
            _client = client ?? new WebViewClient();
        }

        public void LoadUrl(string url)
        {
            Load(url, null, true);
        }

        /// <summary>
        /// The mime type, encoding and history URL are ignored in this stub, and the history entry
        /// is the base URL; on Android the history URL, when given, is the one recorded in the back
        /// list.
        /// </summary>
        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
        {
            var url = baseUrl ?? "about:blank";
            PageLoad = MainLooper.Later(() =>
            {
                _client.OnPageStarted(this, url, null);
                Show(url, data, true);
                return Task.CompletedTask;
            });
        }

        public bool CanGoBack()
        {
            return _historyIndex > 0;
        }

        public void GoBack()
        {
            if (CanGoBack())
            {
                _historyIndex--;
                Load(_history[_historyIndex], null, false);
            }
        }

        public void Reload()
        {
            if (Url != null)
            {
                Load(Url, null, false);
            }
        }

        // A tap on the first link whose href (as written or resolved) or text is hrefOrText.
        public Task FollowLink(string hrefOrText)
        {
            return MainLooper.Run(() =>
            {
                var link = Regex.Matches(PageHtml ?? "", @"<a\b([^>]*)>(.*?)</a>", HtmlOptions)
                    .Select(m => (Href: Attributes(m.Groups[1].Value).GetValueOrDefault("href"), Text: TextOf(m.Groups[2].Value)))
                    .FirstOrDefault(l => l.Href != null && (l.Href == hrefOrText || Resolve(l.Href) == hrefOrText || l.Text == hrefOrText));
                if (link.Href == null)
                {
                    throw new InvalidOperationException("No link '" + hrefOrText + "' on " + Url);
                }
                return Navigate(Resolve(link.Href));
            });
        }

        // Submits the form whose id, name or action is form (the first form when null): its own fields
        // (inputs, checked boxes, selects, textareas) with the given values set on top.
        public Task SubmitForm(IDictionary<string, string> values, string form = null)
        {
            return MainLooper.Run(() =>
            {
                var match = Regex.Matches(PageHtml ?? "", @"<form\b([^>]*)>(.*?)</form>", HtmlOptions).FirstOrDefault(m =>
                {
                    var a = Attributes(m.Groups[1].Value);
                    return form == null || a.GetValueOrDefault("id") == form || a.GetValueOrDefault("name") == form || a.GetValueOrDefault("action") == form;
                });
                if (match == null)
                {
                    throw new InvalidOperationException("No form '" + form + "' on " + Url);
                }
                var attributes = Attributes(match.Groups[1].Value);
                var fields = FormFields(match.Groups[2].Value);
                foreach (var value in values ?? new Dictionary<string, string>())
                {
                    var index = fields.FindIndex(f => f.Key == value.Key);
                    if (index >= 0)
                    {
                        fields[index] = value;
                    }
                    else
                    {
                        fields.Add(value);
                    }
                }
                var action = Resolve(attributes.GetValueOrDefault("action") ?? "");
                if (string.Equals(attributes.GetValueOrDefault("method"), "post", StringComparison.OrdinalIgnoreCase))
                {
                    // Android does not ask ShouldOverrideUrlLoading for a POST.
                    return Load(action, new FormUrlEncodedContent(fields), true);
                }
                var query = string.Join("&", fields.Select(f => Uri.EscapeDataString(f.Key) + "=" + Uri.EscapeDataString(f.Value ?? "")));
                return Navigate(action.Split('?')[0] + "?" + query);
            });
        }

        private Task Navigate(string url)
        {
            if (_client.ShouldOverrideUrlLoading(this, new Request(url, false)))
            {
                return Task.CompletedTask;
            }
            return Load(url, null, true);
        }

        private Task Load(string url, HttpContent body, bool addToHistory)
        {
            return PageLoad = MainLooper.Later(async () =>
            {
                _client.OnPageStarted(this, url, null);
                var current = url;
                string html;
                while (true)
                {
                    if (!System.Uri.TryCreate(current, UriKind.Absolute, out var uri) || (uri.Scheme != "http" && uri.Scheme != "https"))
                    {
                        // A URL that is not http or https becomes an error page followed by
                        // OnPageFinished in this stub. No error callback is made, unlike Android,
                        // whose WebViewClient also receives OnReceivedError for a failed load.
                        html = "<html><body>net::ERR_UNKNOWN_URL_SCHEME " + WebUtility.HtmlEncode(current) + "</body></html>";
                        break;
                    }
                    using var request = new HttpRequestMessage(body == null ? HttpMethod.Get : HttpMethod.Post, uri) { Content = body };
                    var cookie = CookieManager.Instance.GetCookie(current);
                    if (cookie != null)
                    {
                        request.Headers.TryAddWithoutValidation("Cookie", cookie);
                    }
                    HttpResponseMessage response;
                    try
                    {
                        response = await Http.SendAsync(request);
                    }
                    catch (HttpRequestException e)
                    {
                        // A failed connection also becomes a page here rather than a call to an
                        // error callback, whereas Android reports it to the client's
                        // OnReceivedError.
                        html = "<html><body>net::ERR_CONNECTION_REFUSED " + WebUtility.HtmlEncode(e.Message) + "</body></html>";
                        break;
                    }
                    if (CookieManager.Instance.AcceptCookie() && response.Headers.TryGetValues("Set-Cookie", out var setCookies))
                    {
                        foreach (var setCookie in setCookies)
                        {
                            CookieManager.Instance.SetCookie(current, setCookie);
                        }
                    }
                    var status = (int)response.StatusCode;
                    if (status >= 300 && status < 400 && response.Headers.Location != null)
                    {
                        var location = response.Headers.Location;
                        var next = location.IsAbsoluteUri ? location.OriginalString : new System.Uri(uri, location).ToString();
                        body = null;
                        if (_client.ShouldOverrideUrlLoading(this, new Request(next, true)))
                        {
                            _client.OnPageFinished(this, current);
                            return;
                        }
                        current = next;
                        continue;
                    }
                    html = await response.Content.ReadAsStringAsync();
                    break;
                }
                Show(current, html, addToHistory);
            });
        }

        private void Show(string url, string html, bool addToHistory)
        {
            Url = url;
            PageHtml = html;
            if (addToHistory)
            {
                _history.RemoveRange(_historyIndex + 1, _history.Count - _historyIndex - 1);
                _history.Add(url);
                _historyIndex = _history.Count - 1;
            }
            _client.OnPageFinished(this, url);
        }

        private string Resolve(string href)
        {
            href = href.Trim();
            if (System.Uri.TryCreate(href, UriKind.Absolute, out _) && !href.StartsWith("/"))
            {
                return href;
            }
            return System.Uri.TryCreate(Url, UriKind.Absolute, out var page) ? new System.Uri(page, href).ToString() : href;
        }

        private static List<KeyValuePair<string, string>> FormFields(string html)
        {
            var fields = new List<KeyValuePair<string, string>>();
            foreach (Match input in Regex.Matches(html, @"<input\b([^>]*)>", HtmlOptions))
            {
                var a = Attributes(input.Groups[1].Value);
                var type = (a.GetValueOrDefault("type") ?? "text").ToLowerInvariant();
                var name = a.GetValueOrDefault("name");
                var isChoice = type == "checkbox" || type == "radio";
                if (name == null || new[] { "submit", "button", "image", "reset", "file" }.Contains(type)
                    || (isChoice && !Regex.IsMatch(input.Groups[1].Value, @"\bchecked\b", RegexOptions.IgnoreCase)))
                {
                    continue;
                }
                fields.Add(new KeyValuePair<string, string>(name, a.GetValueOrDefault("value") ?? (isChoice ? "on" : "")));
            }
            foreach (Match area in Regex.Matches(html, @"<textarea\b([^>]*)>(.*?)</textarea>", HtmlOptions))
            {
                var name = Attributes(area.Groups[1].Value).GetValueOrDefault("name");
                if (name != null)
                {
                    fields.Add(new KeyValuePair<string, string>(name, WebUtility.HtmlDecode(area.Groups[2].Value)));
                }
            }
            foreach (Match select in Regex.Matches(html, @"<select\b([^>]*)>(.*?)</select>", HtmlOptions))
            {
                var name = Attributes(select.Groups[1].Value).GetValueOrDefault("name");
                var options = Regex.Matches(select.Groups[2].Value, @"<option\b([^>]*)>(.*?)(?=<option\b|$)", HtmlOptions).ToList();
                var chosen = options.FirstOrDefault(o => Regex.IsMatch(o.Groups[1].Value, @"\bselected\b", RegexOptions.IgnoreCase)) ?? options.FirstOrDefault();
                if (name != null && chosen != null)
                {
                    var value = Attributes(chosen.Groups[1].Value).GetValueOrDefault("value") ?? TextOf(chosen.Groups[2].Value);
                    fields.Add(new KeyValuePair<string, string>(name, value));
                }
            }
            return fields;
        }

        private static Dictionary<string, string> Attributes(string tag)
        {
            var attributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (Match m in AttributePattern.Matches(tag))
            {
                var value = m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Success ? m.Groups[3].Value : m.Groups[4].Value;
                attributes.TryAdd(m.Groups[1].Value, WebUtility.HtmlDecode(value));
            }
            return attributes;
        }

        private static string TextOf(string html)
        {
            return WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(html, "<[^>]*>", ""), @"\s+", " ")).Trim();
        }

        private sealed class Request : IWebResourceRequest
        {
            internal Request(string url, bool isRedirect)
            {
                Url = Android.Net.Uri.Parse(url);
                IsRedirect = isRedirect;
            }

            public Android.Net.Uri Url { get; }
            public string Method => "GET";
            public bool IsRedirect { get; }
            public bool HasGesture => !IsRedirect;
            public bool IsForMainFrame => true;
        }
    }
}
