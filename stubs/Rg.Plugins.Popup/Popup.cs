// Stand-in for Rg.Plugins.Popup (not served here): only the members EvlaNo calls.
using Rg.Plugins.Popup.Services;

namespace Rg.Plugins.Popup
{
    public static class Popup
    {
        // The host's hardware back: the top popup gets it first and closes unless it handles it.
        // Returns false (after calling backPressedHandler) when no popup is shown.
        public static bool SendBackPressed(System.Action backPressedHandler = null)
        {
            var stack = PopupNavigation.Instance.PopupStack;
            if (stack.Count == 0)
            {
                backPressedHandler?.Invoke();
                return false;
            }
            var top = stack[stack.Count - 1];
            if (!top.SendBackButtonPressed())
            {
                PopupNavigation.Instance.RemovePageAsync(top);
            }
            return true;
        }
    }
}
