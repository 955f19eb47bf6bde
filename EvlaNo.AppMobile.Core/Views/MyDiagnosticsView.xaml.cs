namespace EvlaNo.AppMobile.Core.Views
{
    using System.ComponentModel;
    using EvlaNo.AppMobile.Core.ViewModels;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    /// <summary>
    /// My diagnostics view.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyDiagnosticsView : ViewBase<MyDiagnosticsViewModel>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MyDiagnosticsView"/> class.
        /// </summary>
        public MyDiagnosticsView()
        {
            this.InitializeComponent();
            this.ImageButtonWebviewBack.Clicked += this.ImageButtonWebviewBack_Clicked;
            // Only changes to CanGoBack are acted on; other reported property changes are ignored.
            this.webviewDiagnostic.WebViewPropertyChanged += this.OnPropertyChanged;
            this.webviewDiagnostic.Navigating += async (s, e) =>
            {
                if (e.Url.StartsWith("evlano://"))
                {
                    // Cancel is set before the first await, while the handler still runs
                    // synchronously, so the web view sees the cancellation when it makes the
                    // navigation decision.
                    e.Cancel = true;
                    var uri = new System.Uri(e.Url);
                    // The cast requires the running application to be the App class.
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
#pragma warning disable S1172 // Unused method parameters should be removed
        private void ImageButtonWebviewBack_Clicked(object source, System.EventArgs a)
#pragma warning restore S1172 // Unused method parameters should be removed
        {
            // With no history the click does nothing.
            if (this.webviewDiagnostic.CanGoBack)
            {
                this.webviewDiagnostic.GoBack();
            }
        }

        /// <summary>
        /// Ons the appearing.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Sets the button's visibility each time the page is shown, not only when CanGoBack
            // changes.
            this.UpdateImageButtonWebviewBackVisibility();
        }

        /// <summary>
        /// Webview Property changed.
        /// </summary>
        /// <param name="source">Object Source.</param>
        /// <param name="a">Event args.</param>
#pragma warning disable S1172 // Unused method parameters should be removed
        private void OnPropertyChanged(object source, PropertyChangedEventArgs a)
#pragma warning restore S1172 // Unused method parameters should be removed
        {
            // The null-conditional check means null event args are ignored.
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
            // The button is visible exactly when there is a page to go back to.
            if (this.webviewDiagnostic.CanGoBack)
            {
                this.ImageButtonWebviewBack.IsVisible = true;
            }
            else
            {
                this.ImageButtonWebviewBack.IsVisible = false;
            }
        }
        #endregion
        private void TestDeepLink()
        {
            var htmlSource = new HtmlWebViewSource();
            // The escaped quotes become part of the value, so each interpolated href attribute is
            // quoted.
            var uriRecette = "\"evlano://diagnostics-recette?RecipeTypeId=1&SelectedRecipeId=1\"";
            var uriIngredient = "\"evlano://diagnostics-ingredient?IngredientTypeId=4&SelectedIngredientId=2\"";
            htmlSource.Html = $@"<html><body>
                                <a href={uriRecette}>Test deep link Recette</a> <br><br><a href={uriIngredient}>Test deep link Ingredient</a> <br><br><a href='http://www.google.com'>Test google</a></body> </html>";
            this.webviewDiagnostic.WebViewSource = htmlSource;
        }
    }
}
