using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Akavache;
using Android.Content;
using AndroidStandIn;
using EvlaNo.AppMobile.Core;
using EvlaNo.AppMobile.Core.Views.PopupsViews;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EvlaNo.Tests
{
    /// <summary>
    /// The phone the tests use: the replacement server on a free loopback port, and the app started
    /// from its launcher activity by the Android stand-in, as stubs/AndroidHost starts it.
    /// </summary>
    public static class Device
    {
        private static readonly string Root = FindRoot();
        private static readonly string DataRoot = Path.Combine(Path.GetTempPath(), "evlano-tests-" + Environment.ProcessId);
        private static Process _server;
        private static int _installs;

        public static readonly string BaseUri;

        static Device()
        {
            BaseUri = StartServer();
        }

        public static App App => (App)Application.Current;

        /// <summary>
        /// Kills a running app and starts it again (with a VIEW intent when a link is given).
        /// Without keepData the phone's stored data is wiped first, as after a new install, and the
        /// onboarding popup of a first launch is closed with the back button and returned.
        /// </summary>
        public static WebPopupViewFullScreen Start(string link = null, bool keepData = false)
        {
            AndroidDevice.KillApp();
            // A new install gets a new data folder: work left over from the killed app cannot reach it.
            if (!keepData)
                AndroidDevice.DataDirectory = Path.Combine(DataRoot, (++_installs).ToString());
            BlobCache.BaseFolder = Path.Combine(AndroidDevice.DataDirectory, "cache");
            AndroidDevice.Launch(typeof(EvlaNo.AppMobile.Droid.MainActivity).Assembly, link == null ? null : new Intent(Intent.ActionView, Android.Net.Uri.Parse(link)));
            if (keepData)
                return null;
            var onboarding = WaitFor(() => PopupNavigation.Instance.PopupStack.LastOrDefault() as WebPopupViewFullScreen, "the onboarding");
            AndroidDevice.PressBack();
            WaitFor(() => !PopupNavigation.Instance.PopupStack.Contains(onboarding), "the onboarding to close");
            return onboarding;
        }

        public static void Link(string link) => AndroidDevice.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(link)));

        public static T OnMain<T>(Func<T> func) => Forms.RunOnMainThread(() => Task.FromResult(func())).Result;

        public static void Run(Func<Task> work) => Forms.RunOnMainThread(work).Wait();

        /// <summary>Polls the screen on the main thread until the probe gives a value (20 s at most).</summary>
        public static T WaitFor<T>(Func<T> probe, string what)
        {
            for (var watch = Stopwatch.StartNew(); watch.Elapsed < TimeSpan.FromSeconds(20);)
            {
                AndroidDevice.WaitForIdle();
                var value = OnMain(() => { try { return probe(); } catch (Exception) { return default; } });
                if (value != null && !Equals(value, false))
                    return value;
                Thread.Sleep(50);
            }
            throw new TimeoutException("Waited in vain for " + what);
        }

        /// <summary>The page the user sees: the top popup, else the current page of the tab or stack.</summary>
        public static Page Shown => OnMain(() =>
        {
            var popup = PopupNavigation.Instance.PopupStack.LastOrDefault();
            if (popup != null)
                return popup;
            Page page = Application.Current.MainPage;
            while (page is IPageContainer<Page> container && container.CurrentPage != null)
                page = container.CurrentPage;
            return page;
        });

        public static T WaitForPage<T>() where T : Page => WaitFor(() => Shown as T, typeof(T).Name);

        public static string LastToast => AndroidDevice.Toasts.LastOrDefault();

        private static string StartServer()
        {
            var info = new ProcessStartInfo("dotnet", $"run --no-build --project \"{Path.Combine(Root, "stubs", "EvlaNoApi")}\" -- --urls http://127.0.0.1:0")
            {
                RedirectStandardOutput = true,
                UseShellExecute = false
            };
            _server = Process.Start(info);
            AppDomain.CurrentDomain.ProcessExit += (s, e) =>
            {
                _server.Kill(true);
                try { Directory.Delete(DataRoot, true); } catch (IOException) { }
            };
            string line;
            while ((line = _server.StandardOutput.ReadLine()) != null)
            {
                var at = line.IndexOf("Now listening on: ", StringComparison.Ordinal);
                if (at >= 0)
                {
                    var uri = line.Substring(at + 18).Trim();
                    Environment.SetEnvironmentVariable("EVLANO_API_BASE_URI", uri);
                    _ = _server.StandardOutput.ReadToEndAsync();
                    return uri;
                }
            }
            throw new InvalidOperationException("The replacement server did not start");
        }

        private static string FindRoot()
        {
            var dir = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "EvlaNo.sln")))
                dir = Path.GetDirectoryName(dir);
            return dir;
        }
    }
}
