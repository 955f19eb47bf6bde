/*
 * Code-behind for a settings screen whose layout is declared in XAML and whose base class is typed
 * to MySettingsViewModel.
 */
using EvlaNo.AppMobile.Core.ViewModels;
using Dorbetor.Prileno.Framework.Xamarin.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvlaNo.AppMobile.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MySettingsView : ViewBase<MySettingsViewModel>
    {
        public MySettingsView()
        {
            // Builds the controls declared in the paired XAML markup, so it must run before any of
            // them are accessed.
            InitializeComponent();
        }
    }
}
