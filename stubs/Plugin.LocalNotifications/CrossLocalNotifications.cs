// Stand-in for Xam.Plugins.Notifier (Plugin.LocalNotifications, not served here): only the
// members EvlaNo calls.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Plugin.LocalNotifications
{
    public static class CrossLocalNotifications
    {
        public static LocalNotificationsImplementation Current { get; } = new LocalNotificationsImplementation();
    }

    public sealed record ScheduledNotification(int Id, string Title, string Body, DateTime NotifyTime);

    // Keeps the scheduled notifications by id and prints each one scheduled; Cancel may come from a timer thread.
    public class LocalNotificationsImplementation
    {
        private readonly ConcurrentDictionary<int, ScheduledNotification> _scheduled = new ConcurrentDictionary<int, ScheduledNotification>();

        public IReadOnlyDictionary<int, ScheduledNotification> Scheduled => _scheduled;

        // The same id replaces the earlier notification.
        public void Show(string title, string body, int id, DateTime notifyTime)
        {
            _scheduled[id] = new ScheduledNotification(id, title, body, notifyTime);
            Console.WriteLine($"[notification] {id} at {notifyTime:g}: {title}: {body}");
        }

        public void Cancel(int id)
        {
            _scheduled.TryRemove(id, out _);
        }
    }
}
