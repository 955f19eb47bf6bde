/*
 * Android renderer for the AutoWidthPicker control. On first attach it strips the native editor's
 * background, suggestions, margins and padding, so the field fits its text tightly. It then
 * applies the element's hint color.
 */
using Android.Runtime;
using Android.Content;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using Android.Graphics.Drawables;
using EvlaNo.AppMobile.Core.Controls;
using Android.Views;
using Android.Text;

namespace EvlaNo.AppMobile.Droid.CustomRenderers
{
    public class AutoWidthPickerRenderer : PickerRenderer
    {
        public AutoWidthPickerRenderer(Context context) : base(context)
        {
        }

        public new static void Init()
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Picker> e)
        {
            base.OnElementChanged(e);
            // OldElement is null only on the first attach, so the native control is reshaped once
            // per renderer.
            if (e.OldElement == null)
            {
                Control.Background = null;
                Control.InputType = InputTypes.TextFlagNoSuggestions;

                var layoutParam = new MarginLayoutParams(Control.LayoutParameters);
                layoutParam.SetMargins(0, 0, 0, 0);

                LayoutParameters = layoutParam;
                Control.LayoutParameters = layoutParam;

                Control.SetPadding(0, 0, 0, 0);
                SetPadding(0, 0, 0, 0);
            }

            if (e.NewElement != null)
            {
                var view = e.NewElement as AutoWidthPicker;
                // The hint color is read from the new element each time an element is attached.
                Control.SetHintTextColor(view.HintTextColor.ToAndroid());
            }
        }
    }
}
