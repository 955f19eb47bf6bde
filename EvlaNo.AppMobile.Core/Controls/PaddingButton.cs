/*
 * Adds a bindable Padding to Button; this class only stores the value and applies it to no layout
 * or rendering itself.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvlaNo.AppMobile.Core.Controls
{
    public class PaddingButton : Button
    {
        public static BindableProperty PaddingProperty =
            BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(PaddingButton), default(Thickness));

        public Thickness Padding
        {
            get => (Thickness)GetValue(PaddingProperty);
            set => SetValue(PaddingProperty, value);
        }
    }
}
