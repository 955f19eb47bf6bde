/*
 * Provides two page base classes: one for view models with a string parameter and one for any
 * parameter type. Both expose the same three bindable properties. Each property's change callback
 * forwards the new value to the RootViewControl that sits at the root of Component. For a bound
 * value to reach the control, Component.Root must already be a RootViewControl; otherwise the cast
 * in RootControl throws InvalidCastException.
 */
using System.ComponentModel;
using EvlaNo.AppMobile.Core.Controls;
using EvlaNo.AppMobile.Core.ViewModels;
using Dorbetor.Prileno.Framework.Xamarin.Views;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.Views
{
    /// <summary>
    /// The variant for view models that take a string parameter.
    /// </summary>
    public class ViewBase<T> : Dorbetor.Prileno.Framework.Xamarin.Views.ViewBase<T, RootViewControl> where T : ViewModelBase<string>
    {
        /// <summary>
        /// Evaluated on each access, so it always reflects the current root of Component.
        /// </summary>
        private RootViewControl RootControl => (RootViewControl)Component.Root;
        #region Bindable Properties

        /// <summary>
        /// A one-way property whose default is default(Color). The callback pushes each new color
        /// to the root control.
        /// </summary>
        public static readonly BindableProperty NavigationBarTextColorProperty = BindableProperty.Create(nameof(NavigationBarTextColor), typeof(Color), typeof(ViewBase<T>), default(Color), BindingMode.OneWay, null, NavigationBarTextColorPropertyChanged);

        public Color NavigationBarTextColor
        {
            get => (Color)GetValue(NavigationBarTextColorProperty);
            set => SetValue(NavigationBarTextColorProperty, value);
        }

        private static void NavigationBarTextColorPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue != newValue)
            {
                var contentView = bindable as ViewBase<T>;
                // A direct unboxing cast, because Color is a value type and cannot be read with
                // as.
                var value = (Color)newValue;

                if (bindable != null)
                {
                    contentView.RootControl.SetNavigationTextColor(value);
                }
            }
        }

        /// <summary>
        /// Defaults to null. The value is passed straight to the root control as an image source
        /// string.
        /// </summary>
        public static readonly BindableProperty SearchImageSourceProperty = BindableProperty.Create(nameof(SearchImageSource), typeof(string), typeof(ViewBase<T>), null, BindingMode.OneWay, null, SearchImageSourceChanged);

        public string SearchImageSource
        {
            get => (string)GetValue(SearchImageSourceProperty);
            set => SetValue(SearchImageSourceProperty, value);
        }

        private static void SearchImageSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue != newValue)
            {
                var contentView = bindable as ViewBase<T>;
                // A value that is not a string becomes null before it is forwarded.
                var value = newValue as string;

                // The null-conditional call skips the update when the bindable is not this view
                // type.
                contentView?.RootControl.SetSearchImageSource(value);
            }
        }

        /// <summary>
        /// Works like SearchImageSource, but sets the back image on the root control.
        /// </summary>
        public static readonly BindableProperty BackImageSourceProperty = BindableProperty.Create(nameof(BackImageSource), typeof(string), typeof(ViewBase<T>), null, BindingMode.OneWay, null, BackImageSourceChanged);

        public string BackImageSource
        {
            get => (string)GetValue(BackImageSourceProperty);
            set => SetValue(BackImageSourceProperty, value);
        }

        private static void BackImageSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue != newValue)
            {
                var contentView = bindable as ViewBase<T>;
                var value = newValue as string;

                contentView?.RootControl.SetBackImageSource(value);
            }
        }

        #endregion
        /// <summary>
        /// Exposes the root control's web-view back button so derived pages can use it without
        /// reaching into the control tree.
        /// </summary>
        public Controls.ImageButton ImageButtonWebviewBack => RootControl.ImageButtonWebviewBack;
    }

    /// <summary>
    /// The same properties as ViewBase&lt;T&gt;, for a view model with any parameter type
    /// TParameter.
    /// </summary>
    public class ViewBase<TViewModel, TParameter> : Dorbetor.Prileno.Framework.Xamarin.Views.ViewBase<TViewModel, RootViewControl> where TViewModel : ViewModelBase<TParameter>
    {
        private RootViewControl RootControl => (RootViewControl)Component.Root;

        #region Bindable Properties

        /// <summary>
        /// Registered with this generic type as owner, so each closed type gets its own property,
        /// separate from ViewBase&lt;T&gt;.
        /// </summary>
        public static readonly BindableProperty NavigationBarTextColorProperty = BindableProperty.Create(nameof(NavigationBarTextColor), typeof(Color), typeof(ViewBase<TViewModel, TParameter>), default(Color), BindingMode.OneWay, null, NavigationBarTextColorPropertyChanged);

        public Color NavigationBarTextColor
        {
            get => (Color)GetValue(NavigationBarTextColorProperty);
            set => SetValue(NavigationBarTextColorProperty, value);
        }

        /// <summary>
        /// Unboxes the new Color and forwards it to the navigation bar text on the root control.
        /// </summary>
        private static void NavigationBarTextColorPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue != newValue)
            {
                var contentView = bindable as ViewBase<TViewModel, TParameter>;
                var value = (Color)newValue;

                if (bindable != null)
                {
                    contentView.RootControl.SetNavigationTextColor(value);
                }
            }
        }

        public static readonly BindableProperty SearchImageSourceProperty = BindableProperty.Create(nameof(SearchImageSource), typeof(string), typeof(ViewBase<TViewModel, TParameter>), null, BindingMode.OneWay, null, SearchImageSourceChanged);

        public string SearchImageSource
        {
            get => (string)GetValue(SearchImageSourceProperty);
            set => SetValue(SearchImageSourceProperty, value);
        }

        /// <summary>
        /// Forwards the new search image source string, or null, to the root control.
        /// </summary>
        private static void SearchImageSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue != newValue)
            {
                var contentView = bindable as ViewBase<TViewModel, TParameter>;
                var value = newValue as string;

                contentView?.RootControl.SetSearchImageSource(value);
            }
        }

        public static readonly BindableProperty BackImageSourceProperty = BindableProperty.Create(nameof(BackImageSource), typeof(string), typeof(ViewBase<TViewModel, TParameter>), null, BindingMode.OneWay, null, BackImageSourceChanged);

        public string BackImageSource
        {
            get => (string)GetValue(BackImageSourceProperty);
            set => SetValue(BackImageSourceProperty, value);
        }

        /// <summary>
        /// Forwards the new back image source string, or null, to the root control.
        /// </summary>
        private static void BackImageSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue != newValue)
            {
                var contentView = bindable as ViewBase<TViewModel, TParameter>;
                var value = newValue as string;

                contentView?.RootControl.SetBackImageSource(value);
            }
        }

        #endregion

        /// <summary>
        /// Same pass-through to the root control's web-view back button as in ViewBase&lt;T&gt;.
        /// </summary>
        public Controls.ImageButton ImageButtonWebviewBack => RootControl.ImageButtonWebviewBack;
    }
}
