using System.Collections.Generic;
using System.Linq;
using Autofac;
using EvlaNo.AppMobile.Core;
using EvlaNo.AppMobile.Core.Services.Contracts;
using Xamarin.Forms;

namespace EvlaNo.Tests
{
    /// <summary>What the user sees and touches, shared by the tests.</summary>
    public static class Screen
    {
        /// <summary>Signs in the way the app does once a web sign-in has succeeded: through its own user service.</summary>
        public static void SignIn(string login, string password) =>
            Device.Run(() => App.Container.Resolve<IUserService>().Connect(login, password));

        /// <summary>The element and its logical descendants, depth first.</summary>
        public static IEnumerable<Element> All(Element element)
        {
            yield return element;
            foreach (var child in ((IElementController)element).LogicalChildren.ToList())
                foreach (var descendant in All(child))
                    yield return descendant;
        }

        /// <summary>Shown when neither the element nor any parent is hidden.</summary>
        public static bool Visible(Element element)
        {
            for (; element != null; element = element.Parent)
                if (element is VisualElement visual && !visual.IsVisible)
                    return false;
            return true;
        }

        /// <summary>Taps a view as a finger does: its tap gestures run.</summary>
        public static void Tap(View view) => Device.OnMain(() =>
        {
            foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
                tap.SendTapped(view);
            return true;
        });

        /// <summary>Taps the one shown button that shows this text, once it is there.</summary>
        public static void Tap(Element root, string text)
        {
            var button = Device.WaitFor(() => All(root).OfType<Button>().SingleOrDefault(b => b.Text == text && Visible(b)), text);
            Device.OnMain(() => { ((IButtonController)button).SendClicked(); return true; });
        }
    }
}
