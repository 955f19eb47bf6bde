using EvlaNo.AppMobile.Core.Controls;
using EvlaNo.AppMobile.Core.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvlaNo.AppMobile.Core.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SettingsEvlaNoConnectionView : ViewBase<SettingsEvlaNoConnectionViewModel, bool>
	{
		#region Constructors

		/// <summary>
		/// Code-behind only builds the XAML; all state and commands come from
		/// SettingsEvlaNoConnectionViewModel through bindings.
		/// </summary>
		public SettingsEvlaNoConnectionView()
		{
			// Must run before the view is used, since it creates the bound controls declared in
			// XAML.
			InitializeComponent();
		}
		#endregion
	}
}
