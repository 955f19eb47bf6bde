// Stand-in for Mono.Android (Android.App, Content, Content.PM, Preferences): only the members EvlaNo calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using AndroidStandIn;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string NotificationService = "notification";

        public virtual Context ApplicationContext => Android.App.Application.Context;

        public string PackageName => AndroidDevice.PackageName;

        public Android.Content.PM.PackageManager PackageManager { get; } = new Android.Content.PM.PackageManager();

        /// <summary>
        /// Always returns null, even for a sticky broadcast, unlike Android, which returns the last
        /// sticky intent that matches the filter.
        /// </summary>
        public Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            Broadcasts.Register(this, receiver, filter);
            return null;
        }

        public void UnregisterReceiver(BroadcastReceiver receiver)
        {
            Broadcasts.Unregister(receiver);
        }

        public void SendBroadcast(Intent intent)
        {
            Broadcasts.Send(intent);
        }

        public void StartActivity(Type type)
        {
            StartActivity(new Intent(this, type));
        }

        public void StartActivity(Intent intent)
        {
            ActivityManager.Start(intent);
        }

        public ComponentName StartService(Intent intent) => Services.Start(intent);

        public ComponentName StartForegroundService(Intent intent) => Services.Start(intent, true);

        /// <summary>
        /// Only the notification service name gives an object here, and any other name gives null,
        /// unlike Android, which returns the matching system service.
        /// </summary>
        public Java.Lang.Object GetSystemService(string name) => name == NotificationService ? Android.App.NotificationManager.Instance : null;

        /// <summary>
        /// The mode argument is ignored in this stub, so preferences are looked up by name alone.
        /// </summary>
        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPreferences.Get(name);
    }

    public enum FileCreationMode
    {
        Private = 0
    }

    public sealed class ComponentName : Java.Lang.Object
    {
        public ComponentName(Type type)
        {
            Type = type;
        }

        public Type Type { get; }

        public string ClassName => Type.FullName;
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionBootCompleted = "android.intent.action.BOOT_COMPLETED";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
        public const string CategoryLauncher = "android.intent.category.LAUNCHER";

        private readonly Dictionary<string, object> _extras = new Dictionary<string, object>();

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        /// <summary>
        /// The context is ignored and the component keeps only the type, unlike Android, whose
        /// ComponentName also holds the package name taken from that context.
        /// </summary>
        public Intent(Context packageContext, Type type)
        {
            Component = new ComponentName(type);
        }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string DataString => Data?.ToString();
        public ComponentName Component { get; set; }

        public Intent PutExtra(string name, bool value)
        {
            _extras[name] = value;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            _extras[name] = value;
            return this;
        }

        public Intent PutExtra(string name, IParcelable value)
        {
            _extras[name] = value;
            return this;
        }

        public bool GetBooleanExtra(string name, bool defaultValue) => _extras.TryGetValue(name, out var v) && v is bool b ? b : defaultValue;

        public string GetStringExtra(string name) => _extras.TryGetValue(name, out var v) ? v as string : null;

        public Java.Lang.Object GetParcelableExtra(string name) => _extras.TryGetValue(name, out var v) ? v as Java.Lang.Object : null;

        public override string ToString() => $"Intent {{ act={Action} dat={DataString} cmp={Component?.ClassName} }}";
    }

    public class IntentFilter : Java.Lang.Object
    {
        private readonly List<string> _actions = new List<string>();

        public IntentFilter()
        {
        }

        public IntentFilter(string action)
        {
            AddAction(action);
        }

        public void AddAction(string action)
        {
            _actions.Add(action);
        }

        public bool HasAction(string action) => _actions.Contains(action);
    }

    public interface ISharedPreferences
    {
        bool Contains(string key);
        string GetString(string key, string defValue);
        int GetInt(string key, int defValue);
        long GetLong(string key, long defValue);
        bool GetBoolean(string key, bool defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor Remove(string key);
        ISharedPreferencesEditor Clear();
        bool Commit();
        void Apply();
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
            Actions = actions;
        }

        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string DataScheme { get; set; }
        public string DataHost { get; set; }
        public bool AutoVerify { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
        public bool Enabled { get; set; }
        public bool Exported { get; set; }
        public bool DirectBootAware { get; set; }
        public string Name { get; set; }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum PackageInfoFlags
    {
        Activities = 0x1,
        MetaData = 0x80
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1
    }

    public enum LaunchMode
    {
        Multiple = 0,
        SingleTop = 1,
        SingleTask = 2,
        SingleInstance = 3
    }

    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenLayout = 0x100,
        UiMode = 0x200,
        ScreenSize = 0x400,
        SmallestScreenSize = 0x800
    }

    public sealed class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; internal set; }
        public string VersionName { get; internal set; }
        public int VersionCode { get; internal set; }
    }

    public class PackageManager : Java.Lang.Object
    {
        public const string FeatureBluetooth = "android.hardware.bluetooth";
        public const string FeatureBluetoothLe = "android.hardware.bluetooth_le";

        /// <summary>
        /// The flags are ignored. A package other than the app's throws InvalidOperationException
        /// here, where Android throws PackageManager.NameNotFoundException.
        /// </summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            if (packageName != AndroidDevice.PackageName)
            {
                throw new InvalidOperationException("NameNotFoundException: " + packageName);
            }
            return new PackageInfo { PackageName = packageName, VersionName = AndroidDevice.VersionName, VersionCode = AndroidDevice.VersionCode };
        }

        public bool HasSystemFeature(string name)
        {
            // Only the two Bluetooth feature names can give true, and any other feature gives
            // false, unlike Android, which reports every feature the device has.
            return (name == FeatureBluetooth || name == FeatureBluetoothLe) && AndroidDevice.BluetoothSupported;
        }
    }
}

namespace Android.Preferences
{
    using Android.Content;

    public static class PreferenceManager
    {
        public static ISharedPreferences GetDefaultSharedPreferences(Context context)
        {
            return SharedPreferences.Get(context.PackageName + "_preferences");
        }
    }
}

namespace Android.App
{
    using Android.Content;
    using Android.Content.PM;

    public class Application : Context
    {
        private static Application _context;

        // The process-wide application context; it exists before any activity starts.
        public static Context Context => _context ??= new Application();

        public override Context ApplicationContext => this;
    }

    public class Activity : Context
    {
        internal enum States
        {
            None,
            Created,
            Started,
            Resumed,
            Paused,
            Stopped,
            Destroyed
        }

        internal States State { get; set; }

        public Intent Intent { get; set; }

        public bool IsFinishing { get; internal set; }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        public void Finish()
        {
            ActivityManager.Finish(this);
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnRestart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnNewIntent(Intent intent)
        {
        }

        internal void PerformCreate(Bundle state)
        {
            State = States.Created;
            OnCreate(state);
        }

        internal void PerformStart(bool restart)
        {
            if (restart)
            {
                OnRestart();
            }
            State = States.Started;
            OnStart();
        }

        internal void PerformResume()
        {
            State = States.Resumed;
            OnResume();
        }

        internal void PerformPause()
        {
            State = States.Paused;
            OnPause();
        }

        internal void PerformStop()
        {
            State = States.Stopped;
            OnStop();
        }

        internal void PerformDestroy()
        {
            State = States.Destroyed;
            OnDestroy();
        }

        internal void PerformNewIntent(Intent intent)
        {
            OnNewIntent(intent);
        }
    }

    public enum StartCommandResult
    {
        NotSticky = 2,
        Sticky = 1,
        RedeliverIntent = 3
    }

    [Flags]
    public enum StartCommandFlags
    {
        Redelivery = 1,
        Retry = 2
    }

    public abstract class Service : Context
    {
        public virtual void OnCreate()
        {
        }

        public virtual StartCommandResult OnStartCommand(Intent intent, [Android.Runtime.GeneratedEnum] StartCommandFlags flags, int startId)
        {
            return StartCommandResult.Sticky;
        }

        public abstract Android.OS.IBinder OnBind(Intent intent);

        // Set by StartForegroundService until StartForeground is called with a notification id other than 0.
        internal bool ForegroundRequired { get; set; }

        // As from API 26: the notification needs a small icon and a channel the app has created.
        public void StartForeground(int id, Notification notification)
        {
            if (notification.SmallIcon == 0 || ((int)Android.OS.Build.VERSION.SdkInt >= 26 && !NotificationManager.Instance.Channels.Contains(notification.ChannelId)))
            {
                throw new InvalidOperationException("Bad notification for startForeground: " + notification.ChannelId);
            }
            ForegroundRequired &= id == 0;
            Console.WriteLine("[foreground] " + notification.Title);
        }

        /// <summary>
        /// Empty in this stub, so the service stays in the foreground and its notification is kept,
        /// unlike Android, which takes the service out of the foreground state and removes the
        /// notification when asked.
        /// </summary>
        public void StopForeground(bool removeNotification)
        {
        }
    }

    public class Notification : Java.Lang.Object
    {
        internal string ChannelId { get; private set; }

        internal int SmallIcon { get; private set; }

        internal string Title { get; private set; }

        public class Builder : Java.Lang.Object
        {
            private readonly Notification _notification = new Notification();

            public Builder(Context context, string channelId)
            {
                _notification.ChannelId = channelId;
            }

            public Builder SetSmallIcon(int icon)
            {
                _notification.SmallIcon = icon;
                return this;
            }

            public Builder SetContentTitle(string title)
            {
                _notification.Title = title;
                return this;
            }

            public Notification Build() => _notification;
        }
    }

    public enum NotificationImportance
    {
        Low = 2
    }

    public class NotificationChannel : Java.Lang.Object
    {
        /// <summary>
        /// The name and importance are dropped and only the id is kept, unlike Android, which
        /// stores both and shows the name to the user.
        /// </summary>
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
            Id = id;
        }

        public string Id { get; }
    }

    // One for the device; the channels an app creates outlive its process.
    public class NotificationManager : Java.Lang.Object
    {
        internal static NotificationManager Instance { get; } = new NotificationManager();

        internal HashSet<string> Channels { get; } = new HashSet<string>();

        public void CreateNotificationChannel(NotificationChannel channel)
        {
            Channels.Add(channel.Id);
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public bool Exported { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public bool Enabled { get; set; }
        public bool Exported { get; set; }
        public string Process { get; set; }
        public string Name { get; set; }
    }
}
