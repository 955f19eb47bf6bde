/*
 * Launcher activity shown with the splash theme. It starts MainActivity at once, and NoHistory
 * removes it from the back stack so Back does not return to it.
 */
using Android.App;
using Xamarin.Forms.Platform.Android;
namespace EvlaNo.AppMobile.Droid
{
    [Activity(Icon = "@drawable/icon", Theme = "@style/Theme.Splash", MainLauncher = true, NoHistory = true, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class SplashScreen : FormsAppCompatActivity
    {
        public SplashScreen() : base()
        {
        }

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            StartActivity(typeof(MainActivity));
        }
    }
}
