/*
 * Keeps scheduled local reminders alive across reboots. NotificationService schedules each
 * reminder through the local notifications plugin and mirrors the list into default
 * SharedPreferences as a count plus four string entries per reminder. A boot broadcast starts the
 * service, which reloads the list, schedules again the reminders still in the future, drops past
 * ones and saves the list. Init must run before the list is used; it loads the saved list only
 * once per instance, so repeated calls add no duplicates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Runtime;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Services.Contracts;
using Plugin.LocalNotifications;
using Notification = EvlaNo.AppMobile.Core.Models.Notification;

namespace EvlaNo.AppMobile.Droid.Services
{
    [BroadcastReceiver(Enabled = true, Exported = true, DirectBootAware = true)]
    [IntentFilter(new[] { Intent.ActionBootCompleted, "android.intent.action.LOCKED_BOOT_COMPLETED", "android.intent.action.QUICKBOOT_POWERON", "com.htc.intent.action.QUICKBOOT_POWERON" })]
    public class NotificationBroadcastReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            // The extra marks the start as coming from a boot, the only case in which
            // OnStartCommand reschedules.
            var serviceStarter = new Intent(context, typeof(NotificationService));
            serviceStarter.PutExtra("BootCompleted", true);

            // From API 26 a service started from the background must be started as a foreground
            // service; earlier versions use a plain start.
            if (Build.VERSION.SdkInt < BuildVersionCodes.O)
            {
                context.StartService(serviceStarter);
            }
            else
            {
                context.StartForegroundService(serviceStarter);
            }
        }
    }

    [Service(Enabled = true, Exported = true, Process = ":notification_service_process")]
    public class NotificationService : Service, INotificationService
    {
        /// <summary>
        /// Prefix of each reminder's keys; with index 2 they are NotificationListKey2Id,
        /// NotificationListKey2Title, NotificationListKey2Description and
        /// NotificationListKey2ShowDate.
        /// </summary>
        private const string _key = "NotificationListKey";

        /// <summary>
        /// Key of the saved reminder count; load reads only this many indexed entries.
        /// </summary>
        private const string _keyCount = "NbNotification";

        private const string _channelId = "reminders";

        /// <summary>
        /// Reminders take ids from 1 up, so the foreground notification replaces none of them.
        /// </summary>
        private const int _foregroundId = -1;

        private bool _isInit;

        private readonly List<Notification> _notificationsList = new List<Notification>();

        public NotificationService()
        {
            // The list is loaded as soon as the service is built, so Show and Cancel work on the
            // saved reminders.
            Init();
        }

        public override StartCommandResult OnStartCommand(Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId)
        {
            // A sticky service restarted by the system gets a null intent, which is why the intent
            // is checked before its extra is read.
            if (intent != null && intent.GetBooleanExtra("BootCompleted", false))
            {
                // From API 26 the receiver starts this service in the foreground: Android kills the app
                // unless it calls StartForeground, with a notification on a channel, within seconds.
                if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                {
                    var manager = (NotificationManager)GetSystemService(Context.NotificationService);
                    manager.CreateNotificationChannel(new NotificationChannel(_channelId, "Rappels", NotificationImportance.Low));
                    StartForeground(_foregroundId, new Android.App.Notification.Builder(this, _channelId)
                        .SetSmallIcon(Resource.Drawable.icon)
                        .SetContentTitle("EvlaNo")
                        .Build());
                }

                ReSendNotificationAtReboot();

                if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                {
                    // Passing true removes the foreground notification once rescheduling is done.
                    StopForeground(true);
                }
            }

            // Sticky asks Android to recreate the service after it is killed, with a null intent.
            return StartCommandResult.Sticky;
        }

        public override IBinder OnBind(Intent intent)
        {
            // Binding is not supported; returning null refuses clients that try to bind.
            return null;
        }

        public void Show(Notification notification)
        {
            // The reminder is saved as well as scheduled, so it can be scheduled again after a
            // reboot.
            _notificationsList.Add(notification);

            SaveNotificationToSharedPreferences();

            CrossLocalNotifications.Current.Show(notification.Title, notification.Description, notification.Id, notification.ShowDate);
        }

        /// <summary>
        /// The entry leaves the saved list too, so a reboot does not schedule it again.
        /// </summary>
        public void Cancel(int id)
        {
            CrossLocalNotifications.Current.Cancel(id);

            _notificationsList.RemoveAll(n => n.Id == id);
            SaveNotificationToSharedPreferences();
        }

        public void ReSendNotificationAtReboot()
        {
            Init();

            if (_notificationsList != null)
            {
                for (var i = 0; i < _notificationsList.Count; i++)
                {
                    var notification = _notificationsList[i];

                    // Only reminders still in the future are scheduled again; past ones leave the
                    // list, and i is stepped back so the element moved into slot i is not skipped.
                    if (notification.ShowDate > DateTime.Now)
                    {
                        CrossLocalNotifications.Current.Show(notification.Title, notification.Description, notification.Id, notification.ShowDate);
                    }
                    else
                    {
                        _notificationsList.Remove(notification);
                        i--;
                    }
                }

                // Saving writes the pruned count, so removed entries fall outside the range that
                // load reads.
                SaveNotificationToSharedPreferences();
            }
        }

        public void Init()
        {
            if (!_isInit)
            {
                LoadNotificationFromSharedPreferences();
                _isInit = true;
            }
        }

        private void SaveNotificationToSharedPreferences()
        {
            // Apply commits the edits asynchronously, so all the puts land in one write.
            var editor = PreferenceManager.GetDefaultSharedPreferences(Application.Context).Edit();

            editor.PutInt(_keyCount, _notificationsList.Count);

            for (var i = 0; i < _notificationsList.Count; i++)
            {
                var notification = _notificationsList[i];

                var notificationKey = string.Format("{0}{1}", _key, i);

                // Values are paired with keys by position, so GetParams must list id, title,
                // description and show date in that order, the same order in which
                // LoadNotificationFromSharedPreferences passes them to the Notification
                // constructor.
                var notificationKeyValues = notification.GetParams();
                var notificationKeys = GetNotificationKeys(notificationKey);

                for (var j = 0; j < notificationKeyValues.Count; j++)
                {
                    editor.PutString(notificationKeys.ElementAt(j), notificationKeyValues.ElementAt(j));
                }
            }

            editor.Apply();
        }

        private void LoadNotificationFromSharedPreferences()
        {
            var preferences = PreferenceManager.GetDefaultSharedPreferences(Application.Context);
            if (preferences != null)
            {
                // With nothing saved, the count defaults to 0 and the list stays empty.
                var cnt = preferences.GetInt(_keyCount, 0);

                for (var i = 0; i < cnt; i++)
                {
                    var notificationKey = string.Format("{0}{1}", _key, i);
                    var notificationKeys = GetNotificationKeys(notificationKey);

                    var notificationParams = new List<string>(notificationKeys.Count);

                    for (var j = 0; j < notificationKeys.Count; j++)
                    {
                        // A missing key reads as null.
                        notificationParams.Add(preferences.GetString(notificationKeys.ElementAt(j), null));
                    }

                    _notificationsList.Add(new Notification(notificationParams));
                }
            }
        }

        private ICollection<string> GetNotificationKeys(string notificationKey)
        {
            // The key order here fixes the order of values in both save and load.
            var res = new List<string>(4);

            var notificationIdKey = notificationKey + "Id";
            var notificationTitleKey = notificationKey + "Title";
            var notificationDescKey = notificationKey + "Description";
            var notificationDateKey = notificationKey + "ShowDate";

            res.Add(notificationIdKey);
            res.Add(notificationTitleKey);
            res.Add(notificationDescKey);
            res.Add(notificationDateKey);

            return res;
        }
    } 
}
