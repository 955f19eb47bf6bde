// Stand-in for the phone's touch screen and keyboard: the host's commands become taps, typing and web page
// actions on what is shown, and "screen" prints the texts shown.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EvlaNo.AppMobile.Core.Controls;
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
            var elements = ((IElementController)page).Descendants().Where(IsShown).ToList();
            switch (verb)
            {
                case "screen":
                    Console.WriteLine("[screen] " + page.GetType().Name + ": " + string.Join(" | ", elements.Select(Text).Where(s => !string.IsNullOrWhiteSpace(s))));
                    break;
                case "tab":
                    var tabs = (TabbedPage)((NavigationPage)Application.Current.MainPage).RootPage;
                    tabs.CurrentPage = tabs.Children[int.Parse(argument) - 1];
                    break;
                case "tap":
                    var target = elements.FirstOrDefault(e => Text(e) == argument) ?? throw new InvalidOperationException("Nothing shows " + argument);
                    Tap(target);
                    break;
                case "type":
                    var split = argument.IndexOf(' ');
                    var entry = elements.OfType<InputView>().ElementAt(int.Parse(argument.Substring(0, split)) - 1);
                    entry.Text = argument.Substring(split + 1);
                    ((IEntryController)(entry as Entry))?.SendCompleted();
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

        private static bool IsShown(Element element) => element == null || element is Page || (!(element is VisualElement v) || v.IsVisible) && IsShown(element.Parent);

        private static string Text(Element element) =>
            element is Button button ? button.Text : element is Label label ? label.Text ?? label.FormattedText?.ToString() : null;

        // A button is clicked; anything else runs the tap gesture of the nearest element that has one.
        private static void Tap(Element element)
        {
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

        private static Android.Webkit.WebView Web(IEnumerable<Element> elements) =>
            (Platform.GetRenderer(elements.OfType<CookieWebView>().First()) as WebViewRenderer)?.Control ?? throw new InvalidOperationException("No web page is shown");

        private static Page Shown()
        {
            Page page = PopupNavigation.Instance.PopupStack.LastOrDefault() ?? Application.Current.MainPage;
            while (page is IPageContainer<Page> container && container.CurrentPage != null)
                page = container.CurrentPage;
            return page;
        }
    }
}
