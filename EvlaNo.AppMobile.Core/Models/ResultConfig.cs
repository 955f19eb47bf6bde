/*
 * Holds the configuration JSON: a base uri and a set of web view addresses, each mapped from a
 * webview_ key. Several C# names differ from their keys, e.g. webview_robot fills
 * WebViewApplianceShop, webview_account fills WebViewEditAccount and webview_cguv fills
 * WebViewCGUV, so trace a value by its JSON key.
 */
using Newtonsoft.Json;


namespace EvlaNo.AppMobile.Core.Models
{
    public class ResultConfig
    {
        [JsonProperty("base_uri")]
        public string BaseUri { get; set; }

        [JsonProperty("webview_account")]
        public string WebViewEditAccount { get; set; }

        [JsonProperty("webview_onboarding")]
        public string WebViewOnBoarding { get; set; }

        [JsonProperty("webview_notice")]
        public string WebViewNotice { get; set; }

        [JsonProperty("webview_legal")]
        public string WebViewLegal { get; set; }

        [JsonProperty("webview_robot")]
        public string WebViewApplianceShop { get; set; }

        [JsonProperty("webview_magazine")]
        public string WebViewMagazine { get; set; }

        /// <summary>
        /// Kept apart from webview_diagnostic below; the two keys differ only by the _histo suffix.
        /// </summary>
        [JsonProperty("webview_diagnostic_histo")]
        public string WebViewDiagnosticsHistory { get; set; }

        [JsonProperty("webview_signup")]
        public string WebViewSignUp { get; set; }

        [JsonProperty("webview_cguv")]
        public string WebViewCGUV { get; set; }

        [JsonProperty("webview_login")]
        public string WebViewLogin { get; set; }

        [JsonProperty("webview_cart")]
        public string WebViewCart { get; set; }

        [JsonProperty("webview_diagnostic")]
        public string WebViewDiagnostic { get; set; }
    }
}
