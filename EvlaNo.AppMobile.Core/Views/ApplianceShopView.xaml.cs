using System;
using System.ComponentModel;

using EvlaNo.AppMobile.Core.Controls;
using EvlaNo.AppMobile.Core.ViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvlaNo.AppMobile.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ApplianceShopView : ViewBase<ApplianceShopViewModel>
	{
        public ApplianceShopView()
        {
            InitializeComponent();

            this.ImageButtonWebviewBack.Clicked += this.ImageButtonWebviewBack_Clicked;
            webviewApplianceShop.WebViewPropertyChanged += this.OnPropertyChanged;
            webviewApplianceShop.Navigating += async (object s, WebNavigatingEventArgs e) =>
            {
                if (e.Url.StartsWith("evlano://"))
                {
                    // Cancelling before the await stops the web view from loading the custom
                    // scheme itself.
                    e.Cancel = true;

                    var uri = new Uri(e.Url);
                    // A malformed evlano link throws in the Uri constructor inside this async
                    // void handler.
                    await ((App)Application.Current).RequestAppLink(uri);
                }
            };
        }

        private void ImageButtonWebviewBack_Clicked(object source, EventArgs a)
        {
            if (this.webviewApplianceShop.CanGoBack)
            {
                this.webviewApplianceShop.GoBack();
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            this.UpdateImageButtonWebviewBackVisibility();
        }

        private void OnPropertyChanged(object source, PropertyChangedEventArgs a)
        {
            // The null check keeps a null args object from throwing.
            if (a?.PropertyName == "CanGoBack")
            {
                this.UpdateImageButtonWebviewBackVisibility();
            }
        }

        private void UpdateImageButtonWebviewBackVisibility()
        {
            if (this.webviewApplianceShop.CanGoBack)
            {
                this.ImageButtonWebviewBack.IsVisible = true;
            }
            else
            {
                this.ImageButtonWebviewBack.IsVisible = false;
            }
        }
    }
}
