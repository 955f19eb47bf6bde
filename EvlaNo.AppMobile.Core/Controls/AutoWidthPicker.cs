using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.Controls
{
    /// <summary>
    /// A Picker that takes the width of its text; HintTextColor is the colour of the title shown
    /// while nothing is chosen (read by the Android renderer).
    /// </summary>
    public class AutoWidthPicker : Picker
    {
        public static readonly BindableProperty HintTextColorProperty =
            BindableProperty.Create(nameof(HintTextColor), typeof(Color), typeof(AutoWidthPicker), Color.Default);

        public Color HintTextColor
        {
            get => (Color)GetValue(HintTextColorProperty);
            set => SetValue(HintTextColorProperty, value);
        }
    }
}
