/*
 * Acts as the app's root layout: the framework interface calls these setters to swap the page body
 * and restyle the navigation bar and its buttons, all of which are named elements declared in the
 * XAML.
 */
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using EvlaNo.AppMobile.Core.Converters;


namespace EvlaNo.AppMobile.Core.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile )]
    public partial class RootViewControl : Grid, Dorbetor.Prileno.Framework.Xamarin.Controls.IRootViewControl
    {
        public RootViewControl()
        {
            // Creates the named XAML elements, so every setter depends on the constructor having
            // run first.
            InitializeComponent();
        }

		public void SetContent(View view)
		{
            // Clearing first keeps exactly one child in the content area, even when the same view
            // is set twice.
            ViewContent.Children.Clear();
            ViewContent.Children.Add(view);
        }

		public void SetNavigationBarColor(Color color)
		{
            NavigationBar.BackgroundColor = color;
		}

		public void SetNavigationTextColor(Color color)
		{
            TitleText.TextColor = color;
		}

        public void SetSearchImageSource(string source)
        {
            SearchImageButton.ImageSource = source;
        }

        public void SetBackImageSource(string source)
        {
            // Both back buttons get the same image so they stay visually matched.
            ButtonBack.ImageSource = source;
            ButtonWebviewBack.ImageSource = source;
        }

        public void SetHasNavigationBar(bool value)
        {
        }

        public ImageButton ImageButtonWebviewBack
        {
            get { return ButtonWebviewBack; }
        }
	}
}
