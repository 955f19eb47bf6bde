/*
 * Full-screen variant of the web popup with the same four constructors: a URL or an HTML source,
 * each with or without a loader color. Each constructor builds the XAML through InitWebView before
 * it touches WebView, and tapping the close button takes this instance off the popup stack.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvlaNo.AppMobile.Core.Views.PopupsViews
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class WebPopupViewFullScreen : EvlaNo.AppMobile.Core.Controls.PopupPage
	{
		public WebPopupViewFullScreen(string url)
		{
			InitWebView();
			this.WebView.WebViewSource = url;
		}
		public WebPopupViewFullScreen(string url, Color color)
		{
			InitWebView();
			this.WebView.WebViewSource = url;
			this.WebView.LoaderColor = color;
		}
		public WebPopupViewFullScreen(HtmlWebViewSource htmlSource)
		{
			InitWebView();
			this.WebView.WebViewSource = htmlSource;
		}

		public WebPopupViewFullScreen(HtmlWebViewSource htmlSource, Color color)
		{
			InitWebView();
			this.WebView.WebViewSource = htmlSource;
			this.WebView.LoaderColor = color;
		}

		private void InitWebView()
		{
			InitializeComponent();
			BindingContext = this;
			ButtonClose.Clicked += ButtonClose_Clicked;
		}

		async void ButtonClose_Clicked(object sender, EventArgs e)
		{
			// Only this instance is removed, so any other popups stay open.
			await Rg.Plugins.Popup.Services.PopupNavigation.Instance.RemovePageAsync(this);

		}
	}
}
