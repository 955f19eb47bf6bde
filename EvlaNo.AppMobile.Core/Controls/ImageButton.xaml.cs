/*
 * Makes a tappable image from a Grid and the ContentImage element declared in its XAML.
 * ImageSource and ImageAspect are copied straight onto that image. Command and CommandParameter
 * are forwarded to a single TapGestureRecognizer, which is created on first use and updated
 * afterwards. The constructor installs a default command that raises Clicked, so a tap raises
 * Clicked until another Command replaces it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvlaNo.AppMobile.Core.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ImageButton : Grid
    {
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(propertyName: "Command",
                returnType: typeof(ICommand),
                declaringType: typeof(ImageButton),
                defaultValue: default(ICommand),
                propertyChanged: CommandChanged);

        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.Create(propertyName: "CommandParameter",
                returnType: typeof(object),
                declaringType: typeof(ImageButton),
                defaultValue: null,
                propertyChanged: CommandParameterChanged);

        /// <summary>
        /// A string source; the change callback assigns it to ContentImage.Source, relying on the
        /// string-to-ImageSource conversion that Xamarin.Forms provides.
        /// </summary>
        public static readonly BindableProperty ImageSourceProperty =
            BindableProperty.Create(propertyName: "ImageSource",
                returnType: typeof(string),
                declaringType: typeof(ImageButton),
                defaultValue: default(string),
                propertyChanged: ImageSourceChanged);

        public static readonly BindableProperty ImageAspectProperty =
            BindableProperty.Create(propertyName: "ImageAspect",
                returnType: typeof(Aspect),
                declaringType: typeof(ImageButton),
                defaultValue: Aspect.AspectFit,
                propertyChanged: ImageAspectChanged);

        /// <summary>
        /// Shared by both change callbacks so the grid never holds more than one recognizer created
        /// by this control.
        /// </summary>
        private TapGestureRecognizer _tapGestureRecognizer;

        public ImageButton()
        {
            InitializeComponent();

            // Setting Command here changes it from null, so CommandChanged runs and creates the
            // recognizer with this default command.
            Command = new Command(() => { RaiseClicked(); });
        }

        public ICommand Command
        {
            get => ((ICommand)GetValue(CommandProperty));
            set => SetValue(CommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        static void CommandChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue != newValue)
            {
                var control = bindable as ImageButton;
                var newCommand = newValue as ICommand;

                if (control != null)
                {
                    // Creates the recognizer lazily and copies the current CommandParameter into
                    // it, so a parameter set before the command is not lost.
                    if (control._tapGestureRecognizer == null)
                    {
                        control._tapGestureRecognizer
                            = new TapGestureRecognizer { Command = newCommand, CommandParameter = control.CommandParameter };
                        control.GestureRecognizers.Add(control._tapGestureRecognizer);
                    }
                    else
                    {
                        // Replacing the command on the existing recognizer means a bound command
                        // takes the place of the default one, and taps then stop raising Clicked.
                        control._tapGestureRecognizer.Command = newCommand;
                    }
                }
            }
        }

        static void CommandParameterChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue != newValue)
            {
                var control = bindable as ImageButton;

                if (control != null)
                {
                    if (control._tapGestureRecognizer == null)
                    {
                        control._tapGestureRecognizer
                            = new TapGestureRecognizer { Command = control.Command, CommandParameter = newValue };
                        control.GestureRecognizers.Add(control._tapGestureRecognizer);
                    }
                    else
                    {
                        control._tapGestureRecognizer.CommandParameter = newValue;
                    }
                }
            }
        }

        public string ImageSource
        {
            get => (string)GetValue(ImageSourceProperty);
            set => SetValue(ImageSourceProperty, value);
        }

        static void ImageSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue != newValue)
            {
                var control = bindable as ImageButton;
                var source = newValue as string;

                if (control != null)
                {
                    control.ContentImage.Source = source;
                }
            }
        }

        public Aspect ImageAspect
        {
            get => (Aspect)GetValue(ImageAspectProperty);
            set => SetValue(ImageAspectProperty, value);
        }

        static void ImageAspectChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue != newValue)
            {
                var control = bindable as ImageButton;
                var aspect = (Aspect)newValue;

                if (bindable != null)
                {
                    control.ContentImage.Aspect = aspect;
                }
            }
        }

        public event EventHandler Clicked;
        /// <summary>
        /// Public so that code, or a replacement command, can raise Clicked without a tap.
        /// </summary>
        public void RaiseClicked()
        {
            Clicked?.Invoke(this, EventArgs.Empty);
        }
    }
}
