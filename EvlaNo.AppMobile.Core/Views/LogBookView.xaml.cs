using System;
using System.ComponentModel;
using EvlaNo.AppMobile.Core.Controls;
using Xamarin.Forms.Xaml;

namespace EvlaNo.AppMobile.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LogBookView : ViewBase<ViewModels.LogBookViewModel>
    {
        public LogBookView()
        {
            InitializeComponent();

            ImageButtonWebviewBack.Clicked += ImageButtonWebviewBack_Clicked;
            WebViewDiagnosticsHistory.WebViewPropertyChanged += OnPropertyChanged;
            WebViewDiagnosticsHistory.Navigating += async (s, e) =>
            {
                // The prefix check is case-sensitive, so other casings of the scheme load
                // normally.
                if (e.Url.StartsWith("evlano://"))
                {
                    // Cancel is set before the await because the handler returns to its caller at
                    // the first await.
                    e.Cancel = true;
                    var uri = new Uri(e.Url);
                    await ((App) Xamarin.Forms.Application.Current).RequestAppLink(uri);
                }
            };
        }

        /// <summary>
        /// The guard keeps a tap harmless if the history emptied after the button was last shown.
        /// </summary>
        private void ImageButtonWebviewBack_Clicked(object source, EventArgs a)
        {
            if (WebViewDiagnosticsHistory.CanGoBack)
            {
                WebViewDiagnosticsHistory.GoBack();
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            UpdateImageButtonWebviewBackVisibility();
        }

        private void OnPropertyChanged(object source, PropertyChangedEventArgs a)
        {
            // A null args value leaves visibility unchanged.
            if (a?.PropertyName == nameof(WebViewDiagnosticsHistory.CanGoBack))
            {
                UpdateImageButtonWebviewBackVisibility();
            }
        }

        private void UpdateImageButtonWebviewBackVisibility()
        {
            if (WebViewDiagnosticsHistory.CanGoBack)
            {
                ImageButtonWebviewBack.IsVisible = true;
                return;
            }

            ImageButtonWebviewBack.IsVisible = false;
        }
    }
}
