// Stand-in for Rg.Plugins.Popup (not served here): only the members EvlaNo calls.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Events;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Services
{
    // Popups are shown above Application.Current.MainPage, outside its navigation stacks.
    public sealed class PopupNavigation
    {
        public static PopupNavigation Instance { get; } = new PopupNavigation();

        // Raised on the main thread once a popup is shown / after it is removed; the host listens.
        public static event EventHandler<PopupNavigationEventArgs> Pushed;
        public static event EventHandler<PopupNavigationEventArgs> Popped;

        private readonly List<PopupPage> _stack = new List<PopupPage>();

        public IReadOnlyList<PopupPage> PopupStack
        {
            get
            {
                lock (_stack)
                {
                    return _stack.ToArray();
                }
            }
        }

        public Task PushAsync(PopupPage page)
        {
            lock (_stack)
            {
                if (_stack.Contains(page))
                {
                    return Task.FromException(new InvalidOperationException("The page has already been pushed."));
                }
                _stack.Add(page);
            }
            return OnMainThread(() =>
            {
                page.Parent = Application.Current;
                page.SendAppearing();
                Pushed?.Invoke(this, new PopupNavigationEventArgs(page));
            });
        }

        /// <summary>
        /// The animate argument is ignored in this stub, unlike Rg.Plugins.Popup, where true plays
        /// the popup's closing animation before the page is removed; here PopAsync only picks the
        /// top page and hands it to RemovePageAsync.
        /// </summary>
        public Task PopAsync(bool animate = true)
        {
            PopupPage top;
            lock (_stack)
            {
                if (_stack.Count == 0)
                {
                    return Task.FromException(new InvalidOperationException("No popup to pop."));
                }
                top = _stack[_stack.Count - 1];
            }
            return RemovePageAsync(top);
        }

        public Task RemovePageAsync(PopupPage page)
        {
            lock (_stack)
            {
                if (!_stack.Contains(page))
                {
                    return Task.FromException(new InvalidOperationException("The page is not in the popup stack."));
                }
            }
            return OnMainThread(() =>
            {
                lock (_stack)
                {
                    // Two removals of one page may be queued; only the first one acts.
                    if (!_stack.Contains(page))
                    {
                        return;
                    }
                }
                page.SendDisappearing();
                page.Parent = null;
                lock (_stack)
                {
                    _stack.Remove(page);
                }
                Popped?.Invoke(this, new PopupNavigationEventArgs(page));
            });
        }

        private static Task OnMainThread(Action action)
        {
            if (!Device.IsInvokeRequired)
            {
                action();
                return Task.CompletedTask;
            }
            var done = new TaskCompletionSource<bool>();
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    action();
                    done.SetResult(true);
                }
                catch (Exception e)
                {
                    done.SetException(e);
                }
            });
            return done.Task;
        }
    }
}
