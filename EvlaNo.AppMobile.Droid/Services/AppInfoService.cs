/*
 * Returns the app's version name as declared in its Android package, reading the package info for
 * its own package name and disposing it afterward.
 */
using Android.App;
using Android.Content.PM;
using EvlaNo.AppMobile.Core.Services.Contracts;

namespace EvlaNo.AppMobile.Droid.Services
{
    public class AppInfoService : IAppInfoService
    {
        public string GetAppVersion()
        {
            using (var packageInfo = Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, PackageInfoFlags.MetaData))
                return packageInfo.VersionName;
        }
    }
}
