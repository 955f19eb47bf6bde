namespace EvlaNo.AppMobile.Core.Views
{
    using System.ComponentModel;
    using EvlaNo.AppMobile.Core.ViewModels;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    /// <summary>
    /// Magazine view.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MagazineView : ViewBase<MagazineViewModel>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MagazineView"/> class.
        /// </summary>
        public MagazineView()
        {
            // Subscriptions are made after InitializeComponent, because the web view and back
            // button exist only once it has run.
            this.InitializeComponent();
            this.ImageButtonWebviewBack.Clicked += this.ImageButtonWebviewBack_Clicked;
            this.webviewMagazine.WebViewPropertyChanged += this.OnPropertyChanged;
            this.webviewMagazine.Navigating += async (s, e) =>
            {
                // Links using the app's own scheme are kept out of the web view and handed to the
                // app, which opens the matching in-app page.
                if (e.Url.StartsWith("evlano://"))
                {
                    // Cancel must be set before the first await. The async handler returns to the
                    // web view at that point, and a later assignment would come too late to stop
                    // the navigation.
                    e.Cancel = true;
                    var uri = new System.Uri(e.Url);
                    await ((App)App.Current).RequestAppLink(uri);
                }
            };
        }

        #region Events
        /// <summary>
        /// Sourceimage button clicked.
        /// </summary>
        /// <param name="source">Source.</param>
        /// <param name="a">Event args.</param>
        private void ImageButtonWebviewBack_Clicked(object source, System.EventArgs a)
        {
            // Checked again at click time so GoBack is never called on an empty history.
            if (this.webviewMagazine.CanGoBack)
            {
                this.webviewMagazine.GoBack();
            }
        }

        /// <summary>
        /// Ons the appearing.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // CanGoBack may have changed while the page was hidden, so the button is refreshed
            // each time the page shows.
            this.UpdateImageButtonWebviewBackVisibility();
        }

        /// <summary>
        /// Webview Property changed.
        /// </summary>
        /// <param name="source">Object Source.</param>
        /// <param name="a">Event args.</param>
        private void OnPropertyChanged(object source, PropertyChangedEventArgs a)
        {
            // Only CanGoBack changes affect the button. The null-conditional keeps a null args
            // object from throwing.
            if (a?.PropertyName == "CanGoBack")
            {
                this.UpdateImageButtonWebviewBackVisibility();
            }
        }

        /// <summary>
        /// Sets the visibily for back image depending field.
        /// </summary>
        private void UpdateImageButtonWebviewBackVisibility()
        {
            if (this.webviewMagazine.CanGoBack)
            {
                this.ImageButtonWebviewBack.IsVisible = true;
            }
            else
            {
                this.ImageButtonWebviewBack.IsVisible = false;
            }
        } 
        #endregion
    }
}
