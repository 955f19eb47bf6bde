// Stand-in for the Android system around the app (main looper, activity manager, broadcasts, services,
// shared preferences): the hooks that stubs/AndroidHost and the tests use to play Android's part.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;

namespace AndroidStandIn
{
    public static class AndroidDevice
    {
        private static string _dataDirectory;
        private static string _packageName;
        private static string _versionName;
        private static readonly List<string> _toasts = new List<string>();
        private static readonly List<string> _openedUris = new List<string>();
        private static readonly List<Exception> _crashes = new List<Exception>();

        // Files of the app (shared preferences, Application.Properties, isolated storage).
        public static string DataDirectory
        {
            get
            {
                _dataDirectory ??= Environment.GetEnvironmentVariable("ANDROID_STANDIN_DATA") ?? Path.Combine(AppContext.BaseDirectory, "android-data");
                Directory.CreateDirectory(_dataDirectory);
                return _dataDirectory;
            }
            set => _dataDirectory = value;
        }

        // The assembly whose activities, receivers and services make up the installed app.
        public static Assembly AppAssembly { get; private set; }

        public static string PackageName
        {
            get
            {
                ReadManifest();
                return _packageName;
            }
            set => _packageName = value;
        }

        public static string VersionName
        {
            get
            {
                ReadManifest();
                return _versionName;
            }
            set => _versionName = value;
        }

        public static int VersionCode { get; set; } = 1;

        public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.Q;

        // How long a service started by StartForegroundService has to call StartForeground (10 s on Android Q).
        public static TimeSpan ForegroundServiceTimeout { get; set; } = TimeSpan.FromSeconds(10);

        public static bool BluetoothSupported { get; set; } = true;

        public static bool BluetoothEnabled { get; set; } = true;

        public static bool ApplianceInRange { get; set; } = true;

        // How long the simulated appliance takes per second of an instruction's D= duration.
        public static int ApplianceMillisecondsPerSecond { get; set; } = 100;

        public static IReadOnlyList<string> ApplianceCommands => Android.Bluetooth.Appliance.Commands;

        // The GATT clients the apps hold open (the stack has room for 32).
        public static int GattClients => Android.Bluetooth.BluetoothGatt.Clients;

        // The appliance goes out of range: a connected GATT gets a disconnection.
        public static void DropApplianceLink() => Android.Bluetooth.Appliance.DropLink();

        public static IReadOnlyList<string> Toasts
        {
            get
            {
                lock (_toasts)
                {
                    return _toasts.ToArray();
                }
            }
        }

        public static IReadOnlyList<string> OpenedUris
        {
            get
            {
                lock (_openedUris)
                {
                    return _openedUris.ToArray();
                }
            }
        }

        // Exceptions that escaped a main-thread message (a real device would show "app has stopped").
        public static IReadOnlyList<Exception> Crashes
        {
            get
            {
                lock (_crashes)
                {
                    return _crashes.ToArray();
                }
            }
        }

        public static IReadOnlyList<Activity> Activities => RunOnMain(() => ActivityManager.Stack.ToArray());

        public static Activity TopActivity => RunOnMain(() => ActivityManager.Top);

        // Cold start: the launcher intent (or the given one, e.g. a VIEW link) starts the app's activity.
        public static Activity Launch(Assembly app, Intent intent = null)
        {
            AppAssembly = app;
            StartActivity(intent ?? new Intent(Intent.ActionMain));
            return TopActivity;
        }

        // An intent sent to the device (a VIEW link typed by the user): it reaches the app as Android routes it.
        public static void StartActivity(Intent intent)
        {
            RunOnMain(() => ActivityManager.StartNow(intent));
            WaitForIdle();
        }

        public static void SendBroadcast(Intent intent)
        {
            Broadcasts.Send(intent);
            WaitForIdle();
        }

        public static void PressBack()
        {
            RunOnMain(() => ActivityManager.Top?.OnBackPressed());
            WaitForIdle();
        }

        // The system kills the app's process: every activity goes to the background and is destroyed, and what
        // lived only in its memory (popups, the in-memory cache, session cookies) is gone.
        public static void KillApp()
        {
            RunOnMain(() =>
            {
                // Each activity here goes through pause, stop and destroy before the stack is
                // cleared. On Android, a process that is killed gets no onPause, onStop or
                // onDestroy calls.
                foreach (var activity in Enumerable.Reverse(ActivityManager.Stack).ToList())
                {
                    if (activity.State == Activity.States.Resumed)
                    {
                        activity.PerformPause();
                    }
                    if (activity.State != Activity.States.Stopped)
                    {
                        activity.PerformStop();
                    }
                    activity.PerformDestroy();
                }
                ActivityManager.Stack.Clear();
                foreach (var popup in Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack)
                {
                    Rg.Plugins.Popup.Services.PopupNavigation.Instance.RemovePageAsync(popup);
                }
                Akavache.BlobCache.InMemory.InvalidateAll();
                Xamarin.Forms.Forms.Alive = null;
                Android.Webkit.CookieManager.Instance.DropSessionCookies();
            });
            WaitForIdle();
        }

        // The phone restarts: the app and its services die, then BOOT_COMPLETED reaches the app's receivers.
        public static void Reboot()
        {
            KillApp();
            RunOnMain(Services.StopAll);
            SendBroadcast(new Intent(Intent.ActionBootCompleted));
        }

        // The Home button, then the app's icon again.
        public static void MoveToBackground()
        {
            RunOnMain(ActivityManager.MoveToBackground);
            WaitForIdle();
        }

        public static void BringToForeground()
        {
            RunOnMain(ActivityManager.BringToForeground);
            WaitForIdle();
        }

        // Waits until the main thread has no message left (a network reply may queue more later).
        public static void WaitForIdle()
        {
            if (MainLooper.IsMainThread)
            {
                return;
            }
            for (var i = 0; i < 1000; i++)
            {
                MainLooper.Run(() => Task.CompletedTask).Wait();
                if (MainLooper.Pending == 0)
                {
                    return;
                }
            }
        }

        internal static void ShowToast(string text)
        {
            lock (_toasts)
            {
                _toasts.Add(text);
            }
            Console.WriteLine("[toast] " + text);
        }

        internal static void OpenUri(string uri)
        {
            lock (_openedUris)
            {
                _openedUris.Add(uri);
            }
            Console.WriteLine("[browser] " + uri);
        }

        internal static void ReportCrash(Exception e)
        {
            lock (_crashes)
            {
                _crashes.Add(e);
            }
            Console.Error.WriteLine("FATAL EXCEPTION: main\n" + e);
        }

        private static T RunOnMain<T>(Func<T> func)
        {
            if (MainLooper.IsMainThread)
            {
                return func();
            }
            var result = default(T);
            MainLooper.Run(() =>
            {
                result = func();
                return Task.CompletedTask;
            }).Wait();
            return result;
        }

        private static void RunOnMain(Action action)
        {
            RunOnMain(() =>
            {
                action();
                return true;
            });
        }

        // package and android:versionName of the AndroidManifest.xml copied beside the app, if any.
        private static void ReadManifest()
        {
            if (_packageName != null && _versionName != null)
            {
                return;
            }
            XNamespace android = "http://schemas.android.com/apk/res/android";
            var file = new[] { "AndroidManifest.xml", "Properties/AndroidManifest.xml" }
                .Select(f => Path.Combine(AppContext.BaseDirectory, f)).FirstOrDefault(File.Exists);
            var root = file != null ? XDocument.Load(file).Root : null;
            _packageName ??= (string)root?.Attribute("package") ?? (AppAssembly?.GetName().Name ?? "app").ToLowerInvariant();
            _versionName ??= (string)root?.Attribute(android + "versionName") ?? AppAssembly?.GetName().Version?.ToString(3) ?? "1.0";
        }

        internal static IEnumerable<Type> AppTypes<T>()
        {
            return AppAssembly == null ? Enumerable.Empty<Type>() : AppAssembly.GetTypes().Where(t => typeof(T).IsAssignableFrom(t) && !t.IsAbstract);
        }
    }

    // Android's main thread: one thread running posted messages in order, with its SynchronizationContext.
    internal sealed class MainLooper : SynchronizationContext
    {
        private static readonly BlockingCollection<Action> Queue = new BlockingCollection<Action>();
        private static readonly MainLooper Instance = new MainLooper();
        private static readonly Thread LooperThread;
        private static int _pending;

        static MainLooper()
        {
            LooperThread = new Thread(Loop) { IsBackground = true, Name = "main" };
            LooperThread.Start();
        }

        internal static bool IsMainThread => Thread.CurrentThread == LooperThread;

        internal static int Pending => Volatile.Read(ref _pending);

        internal static void Post(Action action)
        {
            Interlocked.Increment(ref _pending);
            Queue.Add(action);
        }

        internal static Task Run(Func<Task> work)
        {
            return IsMainThread ? work() : Later(work);
        }

        // Always queued, even from the main thread, as Android's Handler.post.
        internal static Task Later(Func<Task> work)
        {
            var done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            Post(async () =>
            {
                try
                {
                    await work();
                    done.SetResult(true);
                }
                catch (Exception e)
                {
                    done.SetException(e);
                }
            });
            return done.Task;
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            Post(() => d(state));
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            Run(() =>
            {
                d(state);
                return Task.CompletedTask;
            }).Wait();
        }

        private static void Loop()
        {
            SetSynchronizationContext(Instance);
            foreach (var action in Queue.GetConsumingEnumerable())
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    // The exception is recorded and the loop goes on to the next message. On
                    // Android, an uncaught exception on the main thread ends the app's process.
                    AndroidDevice.ReportCrash(e);
                }
                Interlocked.Decrement(ref _pending);
            }
        }
    }

    // Starts activities, runs their life cycle and keeps the back stack; all on the main thread.
    internal static class ActivityManager
    {
        internal static readonly List<Activity> Stack = new List<Activity>();

        internal static Activity Top => Stack.Count > 0 ? Stack[Stack.Count - 1] : null;

        internal static void Start(Intent intent)
        {
            MainLooper.Post(() => StartNow(intent));
        }

        internal static void StartNow(Intent intent)
        {
            var type = intent.Component?.Type ?? Resolve(intent);
            if (type == null)
            {
                if (intent.Action == Intent.ActionView && intent.Data != null)
                {
                    AndroidDevice.OpenUri(intent.DataString);
                }
                else
                {
                    Console.WriteLine("[android] no activity found for " + intent);
                }
                return;
            }
            var attribute = type.GetCustomAttribute<ActivityAttribute>() ?? new ActivityAttribute();
            var top = Top;
            // Any launch mode other than Multiple reuses a top instance of the same type through
            // OnNewIntent. SingleTask and SingleInstance get no further handling: no search deeper
            // in the stack, no clearing of activities above, and no separate task, unlike Android.
            if (top != null && top.GetType() == type && attribute.LaunchMode != LaunchMode.Multiple)
            {
                var resumed = top.State == Activity.States.Resumed;
                if (resumed)
                {
                    top.PerformPause();
                }
                top.PerformNewIntent(intent);
                if (resumed)
                {
                    top.PerformResume();
                }
                return;
            }
            if (top?.State == Activity.States.Resumed)
            {
                top.PerformPause();
            }
            var activity = (Activity)Activator.CreateInstance(type);
            activity.Intent = intent;
            Stack.Add(activity);
            activity.PerformCreate(null);
            if (!activity.IsFinishing)
            {
                activity.PerformStart(false);
                activity.PerformResume();
            }
            if (top != null && top.State == Activity.States.Paused && !activity.IsFinishing)
            {
                top.PerformStop();
                if (top.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
                {
                    Stack.Remove(top);
                    top.PerformDestroy();
                }
            }
        }

        internal static void Finish(Activity activity)
        {
            if (activity.IsFinishing)
            {
                return;
            }
            activity.IsFinishing = true;
            MainLooper.Post(() => FinishNow(activity));
        }

        internal static void MoveToBackground()
        {
            var top = Top;
            if (top?.State == Activity.States.Resumed)
            {
                top.PerformPause();
                top.PerformStop();
            }
        }

        internal static void BringToForeground()
        {
            var top = Top;
            if (top?.State == Activity.States.Stopped)
            {
                top.PerformStart(true);
                top.PerformResume();
            }
        }

        private static void FinishNow(Activity activity)
        {
            if (!Stack.Contains(activity))
            {
                return;
            }
            var wasTop = activity == Top;
            if (activity.State == Activity.States.Resumed)
            {
                activity.PerformPause();
            }
            Stack.Remove(activity);
            var below = Top;
            if (wasTop && below != null)
            {
                if (below.State == Activity.States.Stopped)
                {
                    below.PerformStart(true);
                }
                below.PerformResume();
            }
            if (activity.State != Activity.States.Stopped)
            {
                activity.PerformStop();
            }
            activity.PerformDestroy();
            if (Stack.Count == 0)
            {
                Console.WriteLine("[android] the app has no activity left");
            }
        }

        private static Type Resolve(Intent intent)
        {
            var activities = AndroidDevice.AppTypes<Activity>().ToList();
            if (intent.Action == Intent.ActionMain)
            {
                return activities.FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            }
            var scheme = intent.Data?.Scheme;
            // The first matching type wins. On Android, more than one matching activity brings up
            // a chooser. The filter here is checked on action and scheme only, while Android also
            // compares categories, host and path.
            return activities.FirstOrDefault(t => t.GetCustomAttributes<IntentFilterAttribute>().Any(f =>
                f.Actions.Contains(intent.Action) && string.Equals(f.DataScheme, scheme, StringComparison.OrdinalIgnoreCase)));
        }
    }

    internal static class Broadcasts
    {
        private static readonly List<(Context Context, BroadcastReceiver Receiver, IntentFilter Filter)> Registered =
            new List<(Context, BroadcastReceiver, IntentFilter)>();

        internal static void Register(Context context, BroadcastReceiver receiver, IntentFilter filter)
        {
            lock (Registered)
            {
                Registered.Add((context, receiver, filter));
            }
        }

        internal static void Unregister(BroadcastReceiver receiver)
        {
            lock (Registered)
            {
                if (Registered.RemoveAll(r => r.Receiver == receiver) == 0)
                {
                    throw new ArgumentException("Receiver not registered: " + receiver);
                }
            }
        }

        // Receivers run on the main thread: the registered ones, then those the app declares.
        internal static void Send(Intent intent)
        {
            MainLooper.Post(() =>
            {
                List<(Context Context, BroadcastReceiver Receiver, IntentFilter Filter)> targets;
                lock (Registered)
                {
                    // Registered receivers are picked by action alone. Android's IntentFilter
                    // matching also checks the intent's categories and data.
                    targets = Registered.Where(r => r.Filter.HasAction(intent.Action)).ToList();
                }
                foreach (var target in targets)
                {
                    target.Receiver.OnReceive(target.Context, intent);
                }
                var declared = AndroidDevice.AppTypes<BroadcastReceiver>().Where(t =>
                    t.GetCustomAttribute<BroadcastReceiverAttribute>()?.Enabled == true
                    && t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(intent.Action)));
                foreach (var type in declared)
                {
                    ((BroadcastReceiver)Activator.CreateInstance(type)).OnReceive(Application.Context, intent);
                }
            });
        }
    }

    internal static class Services
    {
        private static readonly Dictionary<Type, Service> Running = new Dictionary<Type, Service>();
        private static int _startId;

        // One instance per service type, created on first start; OnStartCommand runs on the main thread. A service
        // started in the foreground that has not called StartForeground when the timeout ends is killed, with a crash.
        internal static ComponentName Start(Intent intent, bool foreground = false)
        {
            var type = intent.Component?.Type;
            // An intent without a component type gives null here. On Android 5.0 and later, an
            // implicit service intent throws an IllegalArgumentException.
            if (type == null || !typeof(Service).IsAssignableFrom(type))
            {
                return null;
            }
            MainLooper.Post(() =>
            {
                if (!Running.TryGetValue(type, out var service))
                {
                    service = (Service)Activator.CreateInstance(type);
                    Running[type] = service;
                    service.OnCreate();
                }
                if (foreground)
                {
                    service.ForegroundRequired = true;
                    Task.Delay(AndroidDevice.ForegroundServiceTimeout).ContinueWith(t => MainLooper.Post(() =>
                    {
                        if (service.ForegroundRequired && Running.GetValueOrDefault(type) == service)
                        {
                            // Only the service's entry is dropped, without OnDestroy, and the
                            // crash is recorded while the app goes on running. On Android, missing
                            // the StartForeground deadline crashes the whole app process.
                            Running.Remove(type);
                            AndroidDevice.ReportCrash(new InvalidOperationException("Context.startForegroundService() did not then call Service.startForeground(): " + type.Name));
                        }
                    }));
                }
                // The start id comes from one counter shared by all service types, and flags are
                // always 0. On Android, start ids count per service, and redelivery or retry flags
                // can be set.
                service.OnStartCommand(intent, 0, ++_startId);
            });
            return intent.Component;
        }

        internal static void StopAll()
        {
            Running.Clear();
        }
    }

    // One store per name, kept as JSON under DataDirectory/shared_prefs.
    internal sealed class SharedPreferences : ISharedPreferences
    {
        private static readonly Dictionary<string, SharedPreferences> Stores = new Dictionary<string, SharedPreferences>();
        private readonly string _path;
        private readonly Dictionary<string, string> _values;

        private SharedPreferences(string path)
        {
            _path = path;
            _values = File.Exists(path) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) : new Dictionary<string, string>();
        }

        internal static ISharedPreferences Get(string name)
        {
            var path = Path.Combine(AndroidDevice.DataDirectory, "shared_prefs", name + ".json");
            lock (Stores)
            {
                if (!Stores.TryGetValue(path, out var store))
                {
                    Stores[path] = store = new SharedPreferences(path);
                }
                return store;
            }
        }

        public bool Contains(string key)
        {
            lock (_values)
            {
                return _values.ContainsKey(key);
            }
        }

        public string GetString(string key, string defValue) => Read(key, "s:", defValue, v => v);

        public int GetInt(string key, int defValue) => Read(key, "i:", defValue, int.Parse);

        public long GetLong(string key, long defValue) => Read(key, "l:", defValue, long.Parse);

        public bool GetBoolean(string key, bool defValue) => Read(key, "b:", defValue, bool.Parse);

        public ISharedPreferencesEditor Edit() => new Editor(this);

        private T Read<T>(string key, string type, T defValue, Func<string, T> parse)
        {
            lock (_values)
            {
                if (!_values.TryGetValue(key, out var stored))
                {
                    return defValue;
                }
                if (!stored.StartsWith(type, StringComparison.Ordinal))
                {
                    throw new InvalidCastException("ClassCastException: " + key + " is not of the requested type");
                }
                return parse(stored.Substring(2));
            }
        }

        private sealed class Editor : ISharedPreferencesEditor
        {
            private readonly SharedPreferences _store;
            private readonly Dictionary<string, string> _changes = new Dictionary<string, string>();
            private bool _clear;

            internal Editor(SharedPreferences store)
            {
                _store = store;
            }

            public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value == null ? null : "s:" + value);

            public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, "i:" + value);

            public ISharedPreferencesEditor PutLong(string key, long value) => Put(key, "l:" + value);

            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, "b:" + value);

            public ISharedPreferencesEditor Remove(string key) => Put(key, null);

            public ISharedPreferencesEditor Clear()
            {
                _clear = true;
                return this;
            }

            public bool Commit()
            {
                lock (_store._values)
                {
                    if (_clear)
                    {
                        _store._values.Clear();
                    }
                    foreach (var change in _changes)
                    {
                        if (change.Value == null)
                        {
                            _store._values.Remove(change.Key);
                        }
                        else
                        {
                            _store._values[change.Key] = change.Value;
                        }
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(_store._path));
                    File.WriteAllText(_store._path, JsonSerializer.Serialize(_store._values));
                }
                // This always gives true once the write returns; a failing write throws instead.
                // Android's commit returns false when the write to storage fails.
                return true;
            }

            public void Apply()
            {
                // The file is written synchronously before Apply returns. Android's apply updates
                // memory at once but writes to disk in the background.
                Commit();
            }

            private ISharedPreferencesEditor Put(string key, string value)
            {
                _changes[key] = value;
                return this;
            }
        }
    }
}
