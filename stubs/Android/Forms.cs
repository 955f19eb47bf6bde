// Stand-in for Xamarin.Forms.Platform.Android's Forms.Init and platform services (the real assembly needs
// Mono.Android): only what Xamarin.Forms 5 and EvlaNo need to run on one main thread.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using AndroidStandIn;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using Context = Android.Content.Context;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.Picker), typeof(PickerRenderer))]
[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.WebView), typeof(WebViewRenderer))]
[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.ScrollView), typeof(ScrollViewRenderer))]

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
        {
        }

        public ExportRendererAttribute(Type handler, Type target, Type[] supportedVisuals) : base(handler, target, supportedVisuals)
        {
        }
    }

    public static class Forms
    {
        public static bool IsInitialized { get; private set; }

        public static Context Context { get; private set; }

        // The application of the living process; null once the system killed it.
        internal static Application Alive { get; set; }

        public static void Init(Context activity, global::Android.OS.Bundle bundle)
        {
            Context = activity;
            if (IsInitialized)
            {
                return;
            }
            LoadReferences(activity.GetType().Assembly, new HashSet<string>());
            Device.PlatformServices = new PlatformServices();
            Device.Info = new PhoneInfo();
            // Every device is a Phone in this stub, whereas the real Forms.Init sets the idiom
            // from the configuration, giving Tablet when the smallest screen width is at least 600
            // dp.
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
            DependencyService.Register<IDeserializer, PropertiesStore>();
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
            IsInitialized = true;
        }

        // Runs work on the main thread (where all UI work belongs) and completes when it has.
        public static Task RunOnMainThread(Func<Task> work) => MainLooper.Run(work);

        public static async Task<T> RunOnMainThread<T>(Func<Task<T>> work)
        {
            var result = default(T);
            await MainLooper.Run(async () => result = await work());
            return result;
        }

        // The app's assemblies are all loaded at start, as from an APK.
        private static void LoadReferences(Assembly assembly, HashSet<string> seen)
        {
            foreach (var name in assembly.GetReferencedAssemblies())
            {
                if (name.Name.StartsWith("System") || name.Name.StartsWith("Microsoft") || name.Name == "netstandard" || !seen.Add(name.Name))
                {
                    continue;
                }
                try
                {
                    LoadReferences(Assembly.Load(name), seen);
                }
                catch (IOException)
                {
                }
            }
        }

        private sealed class PlatformServices : IPlatformServices
        {
            private static readonly HttpClient Http = new HttpClient();

            public bool IsInvokeRequired => !MainLooper.IsMainThread;

            /// <summary>
            /// Always Light in this stub, whereas the real Android service reads the night-mode
            /// bits of the current configuration and can report Dark.
            /// </summary>
            public OSAppTheme RequestedTheme => OSAppTheme.Light;

            public string RuntimePlatform => Device.Android;

            public void BeginInvokeOnMainThread(Action action) => MainLooper.Post(action);

            public Ticker CreateTicker() => new LooperTicker();

            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).ToArray();

            public string GetHash(string input) => GetMD5Hash(input);

            public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input))).ToLowerInvariant();

            // Android's sp sizes for the named sizes.
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
            {
                switch (size)
                {
                    case NamedSize.Micro: return 10;
                    case NamedSize.Small: return 14;
                    case NamedSize.Medium: return 17;
                    case NamedSize.Large: return 22;
                    case NamedSize.Body: return 16;
                    case NamedSize.Caption: return 12;
                    case NamedSize.Header: return 96;
                    case NamedSize.Title: return 24;
                    case NamedSize.Subtitle: return 16;
                    default: return 14;
                }
            }

            /// <summary>
            /// Every name gives Color.Default in this stub, whereas the real Android service
            /// resolves Android system color names to their colors.
            /// </summary>
            public Color GetNamedColor(string name) => Color.Default;

            public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
            {
                var response = await Http.GetAsync(uri, cancellationToken);
                return response.IsSuccessStatusCode ? await response.Content.ReadAsStreamAsync() : null;
            }

            public IIsolatedStorageFile GetUserStoreForApplication() => new StorageFolder();

            // Opening a URI is a VIEW intent: the app's own scheme comes back to it, the rest goes to a browser.
            public void OpenUriAction(Uri uri)
            {
                var intent = new global::Android.Content.Intent(global::Android.Content.Intent.ActionView, global::Android.Net.Uri.Parse(uri.ToString()));
                Context.StartActivity(intent);
            }

            public void QuitApplication()
            {
                foreach (var activity in AndroidDevice.Activities)
                {
                    activity.Finish();
                }
            }

            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                Task.Delay(interval).ContinueWith(_ => MainLooper.Post(() =>
                {
                    if (callback())
                    {
                        StartTimer(interval, callback);
                    }
                }));
            }

            // No layout engine: text is measured at 8 x 20 units a character, other views at 40 x 40.
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
            {
                var text = (view as Label)?.Text ?? (view as Button)?.Text;
                var size = text != null ? new Size(text.Length * 8, 20) : new Size(40, 40);
                return new SizeRequest(new Size(Math.Min(size.Width, widthConstraint), Math.Min(size.Height, heightConstraint)));
            }
        }

        private sealed class LooperTicker : Ticker
        {
            private Timer _timer;

            protected override void EnableTimer()
            {
                _timer = new Timer(_ => MainLooper.Post(() =>
                {
                    if (_timer != null)
                    {
                        SendSignals(-1);
                    }
                }), null, 16, 16);
            }

            protected override void DisableTimer()
            {
                _timer?.Dispose();
                _timer = null;
            }
        }

        private sealed class PhoneInfo : DeviceInfo
        {
            /// <summary>
            /// These are the fixed sizes of a 1080 x 1920 phone at scale 3 in this stub, so
            /// rotation never swaps them; the real DeviceInfo reads the display metrics.
            /// </summary>
            public override Size PixelScreenSize => new Size(1080, 1920);

            public override Size ScaledScreenSize => new Size(360, 640);

            public override double ScalingFactor => 3;
        }

        private sealed class SystemResources : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources()
            {
                return new ResourceDictionary
                {
                    [Device.Styles.TitleStyleKey] = TextStyle(24),
                    [Device.Styles.SubtitleStyleKey] = TextStyle(16),
                    [Device.Styles.BodyStyleKey] = TextStyle(14),
                    [Device.Styles.CaptionStyleKey] = TextStyle(12),
                    [Device.Styles.ListItemTextStyleKey] = TextStyle(16),
                    [Device.Styles.ListItemDetailTextStyleKey] = TextStyle(14)
                };
            }

            private static Style TextStyle(double size)
            {
                var style = new Style(typeof(Label));
                style.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = size });
                return style;
            }
        }

        // Application.Properties, serialized as the Android platform does, in DataDirectory/PropertyStore.forms.
        private sealed class PropertiesStore : IDeserializer
        {
            private static readonly DataContractSerializer Serializer = new DataContractSerializer(typeof(Dictionary<string, object>));

            private static string FilePath => Path.Combine(AndroidDevice.DataDirectory, "PropertyStore.forms");

            public Task<IDictionary<string, object>> DeserializePropertiesAsync()
            {
                try
                {
                    using var stream = File.OpenRead(FilePath);
                    return Task.FromResult((IDictionary<string, object>)Serializer.ReadObject(stream));
                }
                catch (Exception e) when (e is IOException || e is SerializationException)
                {
                    return Task.FromResult<IDictionary<string, object>>(new Dictionary<string, object>());
                }
            }

            public Task SerializePropertiesAsync(IDictionary<string, object> properties)
            {
                // Work left running by a killed app never reaches the disk.
                if (Alive == null || !ReferenceEquals(properties, Alive.Properties))
                {
                    return Task.CompletedTask;
                }
                lock (Serializer)
                {
                    var temp = FilePath + ".tmp";
                    using (var stream = File.Create(temp))
                    {
                        Serializer.WriteObject(stream, new Dictionary<string, object>(properties));
                    }
                    File.Move(temp, FilePath, true);
                }
                return Task.CompletedTask;
            }
        }

        private sealed class StorageFolder : IIsolatedStorageFile
        {
            private static string Full(string path) => Path.Combine(AndroidDevice.DataDirectory, "files", path);

            public Task CreateDirectoryAsync(string path)
            {
                Directory.CreateDirectory(Full(path));
                return Task.CompletedTask;
            }

            public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));

            public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));

            public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));

            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);

            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Full(path)));
                return Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
            }
        }
    }
}
