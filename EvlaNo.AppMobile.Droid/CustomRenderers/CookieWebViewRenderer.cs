/*
 * Android web view renderer that keeps cookies in step between the Forms CookieWebView and the
 * native CookieManager. When a page starts, its client copies the element's cookies for that URL
 * into CookieManager. When the page finishes, it reads them back into a CookieCollection and
 * passes them to the element. It also forwards each link navigation to the element as a Navigating
 * event the element can cancel. The renderer and client share the element, and the client calls
 * back into the renderer to refresh CanGoBack.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using EvlaNo.AppMobile.Core.Controls;
using EvlaNo.AppMobile.Droid.CustomRenderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using WebView = Android.Webkit.WebView;
using Xamarin.Forms.Internals;

namespace EvlaNo.AppMobile.Droid.CustomRenderers
{
    public class CookieWebViewRenderer : WebViewRenderer
    {
        public CookieWebViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                // A client is set for each new element and replaces the web view's previous
                // client, so back-navigation state and navigation events are reported from the
                // client below.
                Control.SetWebViewClient(new CookieWebViewClient(this, CookieWebView));
            }
        }

        public CookieWebView CookieWebView => Element as CookieWebView;
        
        /// <summary>
        /// Xamarin.Forms.WebView implements IWebViewController, so the element itself serves as the
        /// controller.
        /// </summary>
        protected internal IWebViewController ElementController => Element;

        public void UpdateCanGoBack()
        {
            if (ElementController != null && Control != null)
            {
                ElementController.CanGoBack = Control.CanGoBack();
            }
        }
    }
    
    internal class CookieWebViewClient : WebViewClient
    {
        private readonly CookieWebView _cookieWebView;
        private readonly CookieWebViewRenderer _renderer;

        internal CookieWebViewClient(CookieWebViewRenderer renderer, CookieWebView cookieWebView)
        {
            _cookieWebView = cookieWebView;
            _renderer = renderer;
        }

        public override void OnPageStarted(WebView view, string url, Bitmap favicon)
        {
            var manager = CookieManager.Instance;
            manager.SetAcceptCookie(true);
            
            // Each cookie the element holds for this URL is written under its own domain as a
            // name=value string; for example, a cookie session with value 42 on example.org
            // becomes SetCookie("example.org", "session=42").
            var cookies = _cookieWebView.Cookies.GetCookies(new Uri(url));

            for (var i = 0; i < cookies.Count; i++)
            {
                var value = cookies[i].Value;
                var domain = cookies[i].Domain;
                var name = cookies[i].Name;

                manager.SetCookie(domain, name + "=" + value);
            }

        }

        public override void OnPageFinished(WebView view, string url)
        {
            var cookieStr = CookieManager.Instance.GetCookie(url);
            var cookies = new System.Net.CookieCollection();

            if (cookieStr != null)
            {
                // The native string looks like "a=1; b=2; c"; each pair is split at its first '=' (a
                // value may hold more) and trimmed, so " b=2" gives name b and value 2, " c" an empty value.
                var splits = cookieStr.Split(';');

                foreach (var split in splits)
                {
                    var keyValue = split.Split(new[] { '=' }, 2);

                    // Any text after a ':' in the name part is dropped, so "x:y=1" gives name x.
                    if (keyValue[0].Contains(":"))
                    {
                        var index = keyValue[0].IndexOf(":");

                        keyValue[0] = keyValue[0].Substring(0, index);
                    }

                    var key = keyValue[0];
                    var value = keyValue.Length > 1 ? keyValue[1] : null;

                    if (key != null)
                        key = key.Trim();
                    
                    if (value != null)
                        value = value.Trim();

                    cookies.Add(new System.Net.Cookie { Name = key, Value = value });
                }
            }
            _renderer.UpdateCanGoBack();

            _cookieWebView.PageLoadingFinished(cookies);

        }
        
        public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
        {
            var args = new WebNavigatingEventArgs(
                WebNavigationEvent.NewPage, new UrlWebViewSource { Url = request.Url.ToString() }, request.Url.ToString());

            _renderer.ElementController.SendNavigating(args);

            // Returning true stops the web view from loading the URL, so a handler that sets
            // Cancel blocks the navigation.
            return args.Cancel;
        }
    }
}
