using EvlaNo.AppMobile.Core.Controls;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Resx;
using EvlaNo.AppMobile.Core.Services.Interface;
using EvlaNo.AppMobile.Core.ViewModels;
using FFImageLoading.Forms;
using Dorbetor.Framework.Core.Common.Data;
using Dorbetor.Framework.Core.Common.Data.Services.Interface;
using Dorbetor.Framework.Xamarin.Attributes;
using Dorbetor.Framework.Xamarin.Enums;
using Dorbetor.Framework.Xamarin.ExtensionClass;
using Dorbetor.Framework.Xamarin.Implementation;
using Dorbetor.Framework.Xamarin.Popups;
using Dorbetor.Framework.Xamarin.Tools;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvlaNo.AppMobile.Core.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RecipeCompositionView : ViewBase<RecipeCompositionViewModel, Recipe>
	{
        /// <summary>
        /// Initialize a new instance of view <see cref="RecipeCompositionView"/>
        /// </summary>
        public RecipeCompositionView()
		{
			// Builds the page's controls from the compiled XAML. It has to run first, because the
			// elements declared in XAML do not exist until it returns, so the language setup below
			// comes after it.
			InitializeComponent();

			//Set language
			SLGlobal.SetLanguageLabel(AppResources.ResourceManager);
			
		}
		
	}
}
