/*
 * Starts the Android side of the app. The assembly attributes map three shared Forms controls to
 * Android renderers. OnCreate then sets up Xamarin.Forms, registers Android implementations of the
 * toast, app info, notification and file services with DependencyService, and loads the shared
 * App. The intent filter opens the activity for evlano: links from a browser.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using EvlaNo.AppMobile.Core;
using EvlaNo.AppMobile.Core.Controls;
using EvlaNo.AppMobile.Core.Services.Contracts;
using EvlaNo.AppMobile.Droid.CustomRenderers;
using EvlaNo.AppMobile.Droid.Services;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(AutoWidthPicker), typeof(AutoWidthPickerRenderer))]
[assembly: ExportRenderer(typeof(CookieWebView), typeof(CookieWebViewRenderer))]
[assembly: ExportRenderer(typeof(ScrollViewWithoutScrollBar), typeof(CustomScrollViewWithoutScrollBarRenderer))]

namespace EvlaNo.AppMobile.Droid
{
    /// <summary>
    /// The app's one activity. SingleTop makes a link that arrives while the app runs reach
    /// OnNewIntent instead of a second activity and a second App.
    /// </summary>
    [Activity(Label = "EvlaNo", Icon = "@drawable/icon", Theme = "@style/MainTheme", LaunchMode = LaunchMode.SingleTop, ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    [IntentFilter(new[] { Intent.ActionView }, Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable }, DataScheme = "evlano")]
    public class MainActivity : FormsAppCompatActivity
    {
        // The order matters: layouts before base creation, Forms before renderers and services,
        // and services before the App that resolves them.
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // FormsAppCompatActivity reads these two layouts during base.OnCreate, so setting them
            // afterwards would have no effect.
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;

            base.OnCreate(savedInstanceState);

            Forms.Init(this, savedInstanceState);
            AutoWidthPickerRenderer.Init();

            // Registered before LoadApplication so that code run by the App constructor or its
            // first page can already resolve them, as ApiException does for IToastNotification.
            DependencyService.RegisterSingleton<IToastNotification>(new ToastNotificationAndroid());
            DependencyService.RegisterSingleton<IAppInfoService>(new AppInfoService());
            DependencyService.RegisterSingleton<INotificationService>(new NotificationService());
            DependencyService.RegisterSingleton<IFileManager>(new FileManager());

            LoadApplication(new App(null));
        }

        // When no popup is open, the passed base.OnBackPressed runs, so ordinary back navigation
        // still happens.
        public override void OnBackPressed()
        {
            // An open popup gets the back button first.
            Rg.Plugins.Popup.Popup.SendBackPressed(base.OnBackPressed);
        }
    }
}
