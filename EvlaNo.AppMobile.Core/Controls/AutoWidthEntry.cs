using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.Controls
{
    /// <summary>
    /// An Entry that takes the width of its text inside a horizontal layout (the Android renderer
    /// removes the native underline and insets).
    /// </summary>
    public class AutoWidthEntry : Entry
    {
    }
}
