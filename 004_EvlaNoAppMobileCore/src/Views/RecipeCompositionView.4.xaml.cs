using EvlaNo.AppMobile.Core.ViewModels;
using EvlaNo.AppMobile.Core.Models;
using System.Reactive.Disposables;
using Autofac;
using Plugin.Media.Abstractions;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Dorbetor.Prileno;

namespace EvlaNo.AppMobile.Core.Views
{
	/// <summary>
	/// Layout markup is compiled at build time; the recipe binds to RecipeCompositionViewModel
	/// through the generic view base.
	/// </summary>
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public class RecipeCompositionView : ViewBase<RecipeCompositionViewModel, Recipe>
	{
	}
}
