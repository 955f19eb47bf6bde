// Stand-in for Xamarin.Forms.Platform.Android (the real assembly needs Mono.Android): the activity base with
// its life cycle and app links, the showing of pages (Appearing / Disappearing) and the creation of each
// element's [ExportRenderer] renderer, and the renderer bases EvlaNo's renderers derive from.
using System;
using System.ComponentModel;
using System.Linq;
using Rg.Plugins.Popup.Services;
using AContext = Android.Content.Context;
using AIntent = Android.Content.Intent;
using AView = Android.Views.View;

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>
    /// Derives from the plain Activity here, whereas the real class derives from AppCompatActivity.
    /// </summary>
    public class FormsAppCompatActivity : global::Android.App.Activity
    {
        private enum LifecycleState
        {
            None,
            Create,
            Start,
            Resume,
            Pause,
            Stop,
            Restart
        }

        private Application _application;
        private LifecycleState _previous;
        private LifecycleState _current;

        /// <summary>
        /// Only stored in this stub; the real activity inflates these layout resources for the tab
        /// bar and the toolbar.
        /// </summary>
        public static int TabLayoutResource { get; set; }

        public static int ToolbarResource { get; set; }

        public override void OnBackPressed()
        {
            if (!Platform.SendBackButtonPressed())
            {
                base.OnBackPressed();
            }
        }

        protected void LoadApplication(Application application)
        {
            _application = application ?? throw new ArgumentNullException(nameof(application));
            Application.SetCurrentApplication(application);
            Forms.Alive = application;
            Platform.Show(application);
            if (_current == LifecycleState.Resume)
            {
                Platform.SetResumed(true);
            }
            CheckForAppLink(Intent);
        }

        protected override void OnCreate(global::Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Move(LifecycleState.Create);
        }

        protected override void OnStart()
        {
            base.OnStart();
            Move(LifecycleState.Start);
        }

        protected override void OnResume()
        {
            base.OnResume();
            Move(LifecycleState.Resume);
            if (_application != null)
            {
                Platform.SetResumed(true);
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            Move(LifecycleState.Pause);
        }

        protected override void OnStop()
        {
            base.OnStop();
            Move(LifecycleState.Stop);
        }

        protected override void OnRestart()
        {
            base.OnRestart();
            Move(LifecycleState.Restart);
        }

        protected override void OnNewIntent(AIntent intent)
        {
            base.OnNewIntent(intent);
            CheckForAppLink(intent);
        }

        // First start: SendStart; back from the background: SendResume; going to the background: SendSleep.
        private void Move(LifecycleState state)
        {
            _previous = _current;
            _current = state;
            if (_application == null)
            {
                return;
            }
            if (_previous == LifecycleState.Create && _current == LifecycleState.Start)
            {
                _application.SendStart();
            }
            else if (_previous == LifecycleState.Stop && _current == LifecycleState.Restart)
            {
                _application.SendResume();
            }
            else if (_previous == LifecycleState.Pause && _current == LifecycleState.Stop)
            {
                _application.SendSleep();
            }
        }

        private void CheckForAppLink(AIntent intent)
        {
            if (_application != null && intent?.Action == AIntent.ActionView && !string.IsNullOrEmpty(intent.DataString))
            {
                _application.SendOnAppLinkRequestReceived(new Uri(intent.DataString));
            }
        }
    }

    // What is on screen: the MainPage (or top modal page) of the loaded Application, its current pages,
    // and the popups. Everything attached gets its renderer; pages get Appearing / Disappearing.
    public static class Platform
    {
        private static readonly BindableProperty RendererProperty =
            BindableProperty.CreateAttached("Renderer", typeof(IVisualElementRenderer), typeof(Platform), null);

        private static Application _application;
        private static Page _mainPage;
        private static bool _resumed;

        public static IVisualElementRenderer GetRenderer(VisualElement element) => (IVisualElementRenderer)element.GetValue(RendererProperty);

        public static void SetRenderer(VisualElement element, IVisualElementRenderer renderer) => element.SetValue(RendererProperty, renderer);

        internal static void Show(Application application)
        {
            if (_application == application)
            {
                return;
            }
            _application = application;
            _resumed = false;
            application.PageAppearing += (s, page) => Console.WriteLine("[page] " + page.GetType().Name + (string.IsNullOrEmpty(page.Title) ? "" : " \"" + page.Title + "\""));
            application.DescendantAdded += (s, e) => Attach(e.Element);
            application.DescendantRemoved += (s, e) => Detach(e.Element);
            application.PropertyChanged += OnApplicationPropertyChanged;
            application.ModalPushed += (s, e) => OnModalChanged(e.Modal, true);
            application.ModalPopped += (s, e) => OnModalChanged(e.Modal, false);
            PopupNavigation.Pushed += (s, e) => AttachTree(e.Page);
            PopupNavigation.Popped += (s, e) => DetachTree(e.Page);
            _mainPage = application.MainPage;
            AttachTree(_mainPage);
        }

        internal static void SetResumed(bool resumed)
        {
            _resumed = resumed;
            if (resumed)
            {
                TopPage()?.SendAppearing();
            }
        }

        // Hardware back: the top page handles it (a NavigationPage pops); a modal page is closed otherwise.
        internal static bool SendBackButtonPressed()
        {
            var top = TopPage();
            if (top == null)
            {
                return false;
            }
            if (top.SendBackButtonPressed())
            {
                return true;
            }
            if (_application.NavigationProxy.ModalStack.Count > 0)
            {
                _application.MainPage.Navigation.PopModalAsync();
                return true;
            }
            return false;
        }

        private static Page TopPage()
        {
            var modals = _application?.NavigationProxy.ModalStack;
            return modals != null && modals.Count > 0 ? modals[modals.Count - 1] : _application?.MainPage;
        }

        private static bool IsShown(Page page)
        {
            if (!_resumed || page == null)
            {
                return false;
            }
            switch (page.Parent)
            {
                case Application _:
                    return page == TopPage();
                case IPageContainer<Page> container:
                    return container.CurrentPage == page && IsShown((Page)container);
                case Page parent:
                    return IsShown(parent);
                default:
                    return false;
            }
        }

        private static void OnApplicationPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(Application.MainPage))
            {
                return;
            }
            var old = _mainPage;
            _mainPage = _application.MainPage;
            DetachTree(old);
            AttachTree(_mainPage);
            if (_resumed && _application.NavigationProxy.ModalStack.Count == 0)
            {
                old?.SendDisappearing();
                _mainPage?.SendAppearing();
            }
        }

        private static void OnModalChanged(Page modal, bool pushed)
        {
            var modals = _application.NavigationProxy.ModalStack;
            var below = modals.Where(p => p != modal).LastOrDefault() ?? _application.MainPage;
            if (pushed)
            {
                AttachTree(modal);
            }
            if (_resumed)
            {
                (pushed ? below : modal)?.SendDisappearing();
                (pushed ? modal : below)?.SendAppearing();
            }
            if (!pushed)
            {
                DetachTree(modal);
            }
        }

        private static void AttachTree(Element root)
        {
            if (root == null)
            {
                return;
            }
            Attach(root);
            foreach (var element in ((IElementController)root).Descendants())
            {
                Attach(element);
            }
        }

        private static void DetachTree(Element root)
        {
            if (root == null)
            {
                return;
            }
            Detach(root);
            foreach (var element in ((IElementController)root).Descendants())
            {
                Detach(element);
            }
        }

        private static void Attach(Element element)
        {
            if (!(element is VisualElement visual) || GetRenderer(visual) != null)
            {
                return;
            }
            switch (visual)
            {
                case NavigationPage navigation:
                    navigation.Pushed += (s, e) => OnNavigated(navigation, navigation.Navigation.NavigationStack.Reverse().Skip(1).FirstOrDefault(), e.Page);
                    navigation.Popped += (s, e) => OnNavigated(navigation, e.Page, navigation.CurrentPage);
                    navigation.PoppedToRoot += (s, e) => OnNavigated(navigation, (e as PoppedToRootEventArgs)?.PoppedPages.LastOrDefault(), navigation.CurrentPage);
                    break;
                case TabbedPage tabs:
                    tabs.PropertyChanging += (s, e) =>
                    {
                        if (e.PropertyName == nameof(TabbedPage.CurrentPage) && IsShown(tabs))
                        {
                            tabs.CurrentPage?.SendDisappearing();
                        }
                    };
                    tabs.CurrentPageChanged += (s, e) =>
                    {
                        if (IsShown(tabs))
                        {
                            tabs.CurrentPage?.SendAppearing();
                        }
                    };
                    break;
            }
            var type = Internals.Registrar.Registered.GetHandlerTypeForObject(visual);
            // An element with no registered renderer gets none here and is only tracked for
            // Appearing. The real platform gives such elements a default renderer instead.
            if (type == null || !typeof(IVisualElementRenderer).IsAssignableFrom(type))
            {
                return;
            }
            var withContext = type.GetConstructor(new[] { typeof(AContext) });
            var renderer = (IVisualElementRenderer)(withContext != null ? withContext.Invoke(new object[] { Forms.Context }) : Activator.CreateInstance(type));
            SetRenderer(visual, renderer);
            renderer.SetElement(visual);
        }

        private static void Detach(Element element)
        {
            if (element is VisualElement visual && GetRenderer(visual) is IVisualElementRenderer renderer)
            {
                SetRenderer(visual, null);
                renderer.Dispose();
            }
        }

        private static void OnNavigated(NavigationPage navigation, Page hidden, Page shown)
        {
            if (IsShown(navigation))
            {
                hidden?.SendDisappearing();
                shown?.SendAppearing();
            }
        }
    }

    public interface IVisualElementRenderer : IDisposable
    {
        event EventHandler<VisualElementChangedEventArgs> ElementChanged;

        VisualElement Element { get; }

        AView View { get; }

        void SetElement(VisualElement element);
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }

        public TElement NewElement { get; }
    }

    public class VisualElementChangedEventArgs : ElementChangedEventArgs<VisualElement>
    {
        public VisualElementChangedEventArgs(VisualElement oldElement, VisualElement newElement) : base(oldElement, newElement)
        {
        }
    }

    public static class ColorExtensions
    {
        /// <summary>
        /// Each channel is clamped and rounded here, whereas the real extension truncates 255 times
        /// the channel without clamping. For 0.5 this gives 128 here but 127 there, and
        /// Color.Default's -1 channels become 0 here.
        /// </summary>
        public static global::Android.Graphics.Color ToAndroid(this Color self)
        {
            static byte Channel(double value) => (byte)Math.Round(255 * Math.Clamp(value, 0, 1));
            return new global::Android.Graphics.Color(Channel(self.R), Channel(self.G), Channel(self.B), Channel(self.A));
        }
    }

    public abstract class VisualElementRenderer<TElement> : global::Android.Views.ViewGroup, IVisualElementRenderer where TElement : VisualElement
    {
        protected VisualElementRenderer(AContext context) : base(context)
        {
        }

        public event EventHandler<VisualElementChangedEventArgs> ElementChanged;

        public TElement Element { get; private set; }

        VisualElement IVisualElementRenderer.Element => Element;

        AView IVisualElementRenderer.View => this;

        void IVisualElementRenderer.SetElement(VisualElement element) => SetElement((TElement)element);

        public void SetElement(TElement element)
        {
            var old = Element;
            if (old != null)
            {
                old.PropertyChanged -= OnElementPropertyChanged;
            }
            Element = element;
            if (element != null)
            {
                element.PropertyChanged += OnElementPropertyChanged;
            }
            OnElementChanged(new ElementChangedEventArgs<TElement>(old, element));
            ElementChanged?.Invoke(this, new VisualElementChangedEventArgs(old, element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
        {
        }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Element != null)
            {
                Element.PropertyChanged -= OnElementPropertyChanged;
            }
            base.Dispose(disposing);
        }
    }

    public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView>
        where TView : global::Xamarin.Forms.View where TNativeView : AView
    {
        protected ViewRenderer(AContext context) : base(context)
        {
        }

        public TNativeView Control { get; private set; }

        protected virtual TNativeView CreateNativeControl() => default;

        protected void SetNativeControl(TNativeView control)
        {
            if (Control != null)
            {
                RemoveView(Control);
            }
            Control = control;
            AddView(control);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Control?.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    // The picker's text box shows the selected item, or the title as a hint.
    public class PickerRenderer : ViewRenderer<Picker, global::Android.Widget.EditText>
    {
        public PickerRenderer(AContext context) : base(context)
        {
        }

        protected override global::Android.Widget.EditText CreateNativeControl() => new global::Android.Widget.EditText(Context);

        protected override void OnElementChanged(ElementChangedEventArgs<Picker> e)
        {
            if (e.NewElement != null)
            {
                if (Control == null)
                {
                    SetNativeControl(CreateNativeControl());
                }
                UpdatePicker();
            }
            base.OnElementChanged(e);
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == Picker.TitleProperty.PropertyName || e.PropertyName == Picker.SelectedIndexProperty.PropertyName
                || e.PropertyName == Picker.ItemsSourceProperty.PropertyName)
            {
                UpdatePicker();
            }
        }

        /// <summary>
        /// No picker dialog opens on a tap in this stub, unlike the real renderer, so the text
        /// changes only through SelectedIndex, Title or ItemsSource. Edits to the Items list itself
        /// are not watched.
        /// </summary>
        private void UpdatePicker()
        {
            var index = Element.SelectedIndex;
            Control.Hint = Element.Title;
            Control.Text = index >= 0 && index < Element.Items.Count ? Element.Items[index] : null;
        }
    }

    // Loads the element's Source in an Android WebView and reports navigation back to the element.
    public class WebViewRenderer : ViewRenderer<WebView, global::Android.Webkit.WebView>, IWebViewDelegate
    {
        public WebViewRenderer(AContext context) : base(context)
        {
        }

        private IWebViewController ElementController => Element;

        public void LoadHtml(string html, string baseUrl)
        {
            Control.LoadDataWithBaseURL(baseUrl ?? "file:///android_asset/", html, "text/html", "UTF-8", null);
        }

        public void LoadUrl(string url)
        {
            var args = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, new UrlWebViewSource { Url = url }, url);
            ElementController.SendNavigating(args);
            if (!args.Cancel)
            {
                Control.LoadUrl(url);
            }
        }

        protected virtual global::Android.Webkit.WebViewClient GetWebViewClient() => new FormsWebViewClient(this);

        protected override void OnElementChanged(ElementChangedEventArgs<WebView> e)
        {
            base.OnElementChanged(e);
            if (Control == null && e.NewElement != null)
            {
                var webView = new global::Android.Webkit.WebView(Context);
                webView.SetWebViewClient(GetWebViewClient());
                SetNativeControl(webView);
            }
            if (e.OldElement != null)
            {
                ((IWebViewController)e.OldElement).GoBackRequested -= OnGoBackRequested;
                ((IWebViewController)e.OldElement).ReloadRequested -= OnReloadRequested;
            }
            if (e.NewElement != null)
            {
                ElementController.GoBackRequested += OnGoBackRequested;
                ElementController.ReloadRequested += OnReloadRequested;
                Element.Source?.Load(this);
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == WebView.SourceProperty.PropertyName)
            {
                Element.Source?.Load(this);
            }
        }

        private void OnGoBackRequested(object sender, EventArgs e)
        {
            if (Control.CanGoBack())
            {
                Control.GoBack();
            }
        }

        private void OnReloadRequested(object sender, EventArgs e)
        {
            Control.Reload();
        }

        private sealed class FormsWebViewClient : global::Android.Webkit.WebViewClient
        {
            private readonly WebViewRenderer _renderer;

            internal FormsWebViewClient(WebViewRenderer renderer)
            {
                _renderer = renderer;
            }

            public override bool ShouldOverrideUrlLoading(global::Android.Webkit.WebView view, global::Android.Webkit.IWebResourceRequest request)
            {
                var url = request.Url.ToString();
                var args = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, new UrlWebViewSource { Url = url }, url);
                _renderer.ElementController?.SendNavigating(args);
                return args.Cancel;
            }

            public override void OnPageFinished(global::Android.Webkit.WebView view, string url)
            {
                var controller = _renderer.ElementController;
                if (controller == null)
                {
                    return;
                }
                controller.CanGoBack = view.CanGoBack();
                controller.SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, new UrlWebViewSource { Url = url }, url, WebNavigationResult.Success));
            }
        }
    }

    // Its one child is the native scroll content; ScrollToAsync requests complete at once.
    public class ScrollViewRenderer : global::Android.Views.ViewGroup, IVisualElementRenderer
    {
        public ScrollViewRenderer(AContext context) : base(context)
        {
        }

        public event EventHandler<VisualElementChangedEventArgs> ElementChanged;

        public VisualElement Element { get; private set; }

        AView IVisualElementRenderer.View => this;

        public void SetElement(VisualElement element)
        {
            var old = Element;
            if (old is IScrollViewController oldController)
            {
                oldController.ScrollToRequested -= OnScrollToRequested;
            }
            Element = element;
            if (element is IScrollViewController controller)
            {
                controller.ScrollToRequested += OnScrollToRequested;
                if (ChildCount == 0)
                {
                    AddView(new AView(Context));
                }
            }
            OnElementChanged(new VisualElementChangedEventArgs(old, element));
        }

        protected virtual void OnElementChanged(VisualElementChangedEventArgs e)
        {
            ElementChanged?.Invoke(this, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Element is IScrollViewController controller)
            {
                controller.ScrollToRequested -= OnScrollToRequested;
            }
            base.Dispose(disposing);
        }

        private void OnScrollToRequested(object sender, ScrollToRequestedEventArgs e)
        {
            var scrollView = (ScrollView)Element;
            var position = e.Mode == ScrollToMode.Element
                ? scrollView.GetScrollPositionForElement((VisualElement)e.Element, e.Position)
                : new Point(e.ScrollX, e.ScrollY);
            var controller = (IScrollViewController)scrollView;
            // ShouldAnimate is ignored, so the position jumps and SendScrollFinished follows at
            // once, whereas the real renderer scrolls the native view and animates when asked.
            controller.SetScrolledPosition(position.X, position.Y);
            controller.SendScrollFinished();
        }
    }
}
