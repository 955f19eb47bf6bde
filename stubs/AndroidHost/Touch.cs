// Stand-in for the phone's touch screen and keyboard: the host's commands become taps, swipes, typing and web
// page actions on what is shown, and "screen" prints what is shown: texts, images (by file name, "picture" for
// one from a stream), switches, pickers with their items, fields, the carousel's page and a web page's text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using CarouselView.FormsPlugin.Abstractions;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace AndroidHost
{
    public static class Touch
    {
        public static void Run(string line)
        {
            var space = line.IndexOf(' ');
            var verb = space < 0 ? line : line.Substring(0, space);
            var argument = space < 0 ? "" : line.Substring(space + 1).Trim();
            Forms.RunOnMainThread(async () =>
            {
                try
                {
                    await Do(verb, argument);
                }
                catch (Exception e)
                {
                    Console.WriteLine("[host] " + e.Message);
                }
            }).Wait();
        }

        private static async Task Do(string verb, string argument)
        {
            var page = Shown();
            var elements = All(page).Where(IsShown).ToList();
            var split = argument.IndexOf(' ');
            var number = split > 0 && int.TryParse(argument.Substring(0, split), out var n) ? n : 0;
            var rest = argument.Substring(split + 1);
            switch (verb)
            {
                case "screen":
                    Console.WriteLine("[screen] " + page.GetType().Name + ": " + string.Join(" | ", elements.Select(Shows).Where(s => !string.IsNullOrWhiteSpace(s))));
                    foreach (var web in elements.OfType<WebView>().Select(Native).Where(w => w?.PageHtml != null))
                        Console.WriteLine("[web] " + web.Url + ": " + web.PageText);
                    break;
                case "tab":
                    var tabs = (TabbedPage)((NavigationPage)Application.Current.MainPage).RootPage;
                    tabs.CurrentPage = tabs.Children[int.Parse(argument) - 1];
                    break;
                case "tap":
                    // "tap NAME" or "tap N NAME": the Nth element showing NAME.
                    var named = elements.Where(e => Name(e) == argument).ToList();
                    if (named.Count == 0 && number > 0)
                        named = elements.Where(e => Name(e) == rest).Skip(number - 1).ToList();
                    Tap(named.FirstOrDefault() ?? throw new InvalidOperationException("Nothing shows " + argument));
                    break;
                case "switch":
                    var toggle = elements.OfType<Switch>().ElementAt(int.Parse(argument) - 1);
                    ((IElementController)toggle).SetValueFromRenderer(Switch.IsToggledProperty, !toggle.IsToggled);
                    break;
                case "pick":
                    var picker = elements.OfType<Picker>().ElementAt(number - 1);
                    var index = picker.Items.IndexOf(rest);
                    ((IElementController)picker).SetValueFromRenderer(Picker.SelectedIndexProperty, index >= 0 ? index : throw new InvalidOperationException("The picker has no " + rest));
                    break;
                case "swipe":
                    // Left shows the next page, right the one before; never past the first or the last.
                    var carousel = elements.OfType<CarouselViewControl>().FirstOrDefault() ?? throw new InvalidOperationException("No carousel is shown");
                    var position = carousel.Position + (argument == "left" ? 1 : -1);
                    if (position >= 0 && position < (carousel.ItemsSource?.Cast<object>().Count() ?? 0))
                        ((IElementController)carousel).SetValueFromRenderer(CarouselViewControl.PositionProperty, position);
                    break;
                case "type":
                    // The touch focuses the field; the keyboard's done key completes it and leaves it.
                    var field = elements.OfType<InputView>().ElementAt(number - 1);
                    ((IElementController)field).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, true);
                    field.Text = rest;
                    ((IEntryController)(field as Entry))?.SendCompleted();
                    ((IElementController)field).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, false);
                    break;
                case "link":
                    await Web(elements).FollowLink(argument);
                    break;
                case "form":
                    await Web(elements).SubmitForm(argument.Split('&').Select(f => f.Split('=', 2)).ToDictionary(f => f[0], f => f.Length > 1 ? f[1] : ""));
                    break;
                default:
                    Console.WriteLine("[host] unknown command " + verb);
                    break;
            }
        }

        // The element and what it holds, in reading order (depth first).
        private static IEnumerable<Element> All(Element element) =>
            new[] { element }.Concat(((IElementController)element).LogicalChildren.ToList().SelectMany(All));

        private static bool IsShown(Element element) => element == null || element is Page || (!(element is VisualElement v) || v.IsVisible) && IsShown(element.Parent);

        // What a tap finds an element by: its text, or its image's file name ("picture" for one from a stream).
        private static string Name(Element element) =>
            element is Button button ? button.Text
            : element is Label label ? label.Text ?? label.FormattedText?.ToString()
            : element is Image image ? image.Source is FileImageSource file ? file.File
                : image.Source is UriImageSource uri ? Path.GetFileName(uri.Uri?.AbsolutePath)
                : image.Source is StreamImageSource ? "picture" : null
            : null;

        private static string Shows(Element element) =>
            element is Switch toggle ? (toggle.IsToggled ? "[switch on]" : "[switch off]")
            : element is Picker picker ? ("[picker " + picker.Title).TrimEnd() + $": {(picker.SelectedIndex >= 0 ? picker.Items[picker.SelectedIndex] : "")} ({string.Join(", ", picker.Items)})]"
            : element is InputView field ? ("[field " + field.Placeholder).TrimEnd() + ": " + field.Text + "]"
            : element is CarouselViewControl carousel ? $"[carousel {carousel.Position + 1}/{carousel.ItemsSource?.Cast<object>().Count() ?? 0}]"
            : Name(element);

        // A finger's tap: it passes through an InputTransparent element (and all it holds) to the one below; a
        // button is clicked, anything else runs the tap gesture of the nearest element that has one.
        private static void Tap(Element element)
        {
            for (var e = element; e != null; e = e.Parent)
            {
                if (e is VisualElement visual && visual.InputTransparent)
                    element = e.Parent;
            }
            if (element is IButtonController button)
            {
                button.SendClicked();
                return;
            }
            for (var e = element; e != null; e = e.Parent)
            {
                var tap = (e as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
                if (tap != null)
                {
                    tap.SendTapped((View)e);
                    return;
                }
            }
            throw new InvalidOperationException("It does not react to a tap");
        }

        private static Android.Webkit.WebView Native(WebView view) => (Platform.GetRenderer(view) as WebViewRenderer)?.Control;

        private static Android.Webkit.WebView Web(IEnumerable<Element> elements) =>
            elements.OfType<WebView>().Select(Native).FirstOrDefault(w => w != null) ?? throw new InvalidOperationException("No web page is shown");

        private static Page Shown()
        {
            Page page = PopupNavigation.Instance.PopupStack.LastOrDefault() ?? Application.Current.MainPage;
            while (page is IPageContainer<Page> container && container.CurrentPage != null)
                page = container.CurrentPage;
            return page;
        }
    }
}
