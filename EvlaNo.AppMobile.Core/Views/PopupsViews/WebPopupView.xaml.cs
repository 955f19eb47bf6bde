/*
 * Popup page that shows either a URL or inline HTML in its web view, with an optional loader
 * color. It removes itself from the popup stack when the close button is tapped. Every constructor
 * calls InitWebView first, because WebView and ButtonClose exist only after InitializeComponent
 * builds the XAML.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvlaNo.AppMobile.Core.Views.PopupsViews
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class WebPopupView : EvlaNo.AppMobile.Core.Controls.PopupPage
	{
		public WebPopupView(string url)
		{
			InitWebView();
			this.WebView.WebViewSource = url;
		}
		public WebPopupView(string url, Color color)
		{
			InitWebView();
			this.WebView.WebViewSource = url;
			this.WebView.LoaderColor = color;
		}
		public WebPopupView(HtmlWebViewSource htmlSource)
		{
			InitWebView();
			this.WebView.WebViewSource = htmlSource;
		}

		public WebPopupView(HtmlWebViewSource htmlSource, Color color)
		{
			InitWebView();
			this.WebView.WebViewSource = htmlSource;
			this.WebView.LoaderColor = color;
		}

		private void InitWebView()
		{
			InitializeComponent();
			BindingContext = this;
			// Each constructor runs InitWebView once, so the handler is attached once per page.
			ButtonClose.Clicked += ButtonClose_Clicked;
		}

		async void ButtonClose_Clicked(object sender, EventArgs e)
		{
			await Rg.Plugins.Popup.Services.PopupNavigation.Instance.RemovePageAsync(this);

		}
	}
}
