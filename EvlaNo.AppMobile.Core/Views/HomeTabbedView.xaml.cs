/*
 * Home tabbed page built on the framework's TabbedPage base, which receives App.Container.
 */
using Dorbetor.Prileno.Framework.Xamarin.Views;

using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.Xaml;

using EvlaNo.AppMobile.Core.Controls;
using EvlaNo.AppMobile.Core.ViewModels;

namespace EvlaNo.AppMobile.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomeTabbedView : TabbedPage<HomeTabbedViewModel, RootViewControl>
    {
        public HomeTabbedView() : base(App.Container)
        {
            this.InitializeComponent();

            // Android-only setting: turns off swiping between tabs, so tabs change through the tab
            // bar or code.
            Xamarin.Forms.PlatformConfiguration.AndroidSpecific.TabbedPage.SetIsSwipePagingEnabled(this.On<Android>(), false);
        }


    }
}
