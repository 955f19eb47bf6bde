/*
 * Combines an inner web view with a loading indicator. The indicator is shown and spinning from
 * construction until the inner view raises OnPageFinished, when it is hidden. Two bindable
 * properties push a source and a loader color into the inner controls through their change
 * callbacks. The inner view's Navigating and PropertyChanged events are re-raised to this
 * control's subscribers.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvlaNo.AppMobile.Core.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoadingCookieWebView : AbsoluteLayout
    {
        /// <summary>
        /// Defaults to null. Each new value is copied to the inner WebView's Source by
        /// WebViewSourceChanged.
        /// </summary>
        public static readonly BindableProperty WebViewSourceProperty =
            BindableProperty.Create(nameof(WebViewSource), typeof(WebViewSource), typeof(LoadingCookieWebView), null, propertyChanged: WebViewSourceChanged, defaultBindingMode: BindingMode.OneWay);


        public static readonly BindableProperty LoaderColorProperty =
            BindableProperty.Create(nameof(LoaderColor), typeof(Color), typeof(LoadingCookieWebView), default(Color), propertyChanged: LoaderColorChanged, defaultBindingMode: BindingMode.OneWay);

        public event EventHandler<WebNavigatingEventArgs> Navigating;

        public event System.ComponentModel.PropertyChangedEventHandler WebViewPropertyChanged;

        public LoadingCookieWebView()
        {
            InitializeComponent();

            Loader.IsVisible = true;
            Loader.IsRunning = true;

            // Only the constructor turns the loader on, so after the first finished page it stays
            // hidden for later navigations.
            WebView.OnPageFinished += (s, e) =>
            {
                Loader.IsVisible = false;
                Loader.IsRunning = false;
            };
            // Subscribers receive the inner WebView as sender, not this control.
            WebView.Navigating += (s, a) =>
            {
                Navigating?.Invoke(s, a);
            };

            WebView.PropertyChanged += (s, a) =>
            {
                WebViewPropertyChanged?.Invoke(s, a);
            };
        }

        public WebViewSource WebViewSource
        {
            get => (WebViewSource)GetValue(WebViewSourceProperty);
            set => SetValue(WebViewSourceProperty, value);
        }

        private static void WebViewSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Reference comparison, so assigning the same source instance again skips resetting
            // the inner view.
            if (oldValue == newValue)
                return;

            if (bindable is LoadingCookieWebView control)
                control.WebView.Source = newValue as WebViewSource;
        }


        public Color LoaderColor
        {
            get => (Color)GetValue(LoaderColorProperty);
            set => SetValue(LoaderColorProperty, value);
        }

        private static void LoaderColorChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Boxed colors are compared by reference, so an equal color in a new box still reaches
            // the assignment.
            if (oldValue == newValue)
                return;

            // The pattern check makes the callback do nothing if the value is not a Color.
            if (bindable is LoadingCookieWebView control && newValue is Color source)
                control.Loader.Color = source;
        }

        public bool CanGoBack => WebView.CanGoBack;

        public void GoBack()
        {
            WebView.GoBack();
        }
    }
}
