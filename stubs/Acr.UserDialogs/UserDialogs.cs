// Stand-in for Acr.UserDialogs (not served here): only the members EvlaNo calls.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Acr.UserDialogs
{
    public interface IUserDialogs
    {
        Task AlertAsync(AlertConfig config);

        Task<bool> ConfirmAsync(ConfirmConfig config);
    }

    public class AlertConfig
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string OkText { get; set; }
    }

    public class ConfirmConfig
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string OkText { get; set; }
        public string CancelText { get; set; }
    }

    public static class UserDialogs
    {
        // Set before new App(...): the App constructor registers it.
        public static IUserDialogs Instance { get; set; } = new ConsoleUserDialogs();

        // The user's answer to a confirm (true = OK). When null, the confirm stays open until the user
        // types y or n (ConsoleUserDialogs.Answer).
        public static Func<ConfirmConfig, bool> ConfirmAnswer { get; set; }
    }

    // Shows each dialog as lines on Console.Out; the titles of the alerts shown are kept for tests.
    public class ConsoleUserDialogs : IUserDialogs
    {
        private static readonly List<string> _alerts = new List<string>();
        private static TaskCompletionSource<bool> _open;

        public static IReadOnlyList<string> Alerts
        {
            get
            {
                lock (_alerts)
                {
                    return _alerts.ToArray();
                }
            }
        }

        public Task AlertAsync(AlertConfig config)
        {
            lock (_alerts)
            {
                _alerts.Add(config.Title);
            }
            Console.Out.WriteLine($"[Alert] {config.Title}: {config.Message} [{config.OkText}]");
            return Task.CompletedTask;
        }

        public Task<bool> ConfirmAsync(ConfirmConfig config)
        {
            Console.Out.WriteLine($"[Confirm] {config.Title}: {config.Message} [{config.OkText}/{config.CancelText}]");
            var answer = UserDialogs.ConfirmAnswer;
            if (answer != null)
            {
                return Task.FromResult(answer(config));
            }
            Console.Out.WriteLine("Answer y (OK) or n:");
            _open = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            return _open.Task;
        }

        // A typed y/yes (OK) or n/no answers the open confirm; false when the line is no answer or none is open.
        public static bool Answer(string line)
        {
            line = line.Trim().ToLowerInvariant();
            var ok = line == "y" || line == "yes";
            if (!ok && line != "n" && line != "no")
            {
                return false;
            }
            var open = Interlocked.Exchange(ref _open, null);
            open?.SetResult(ok);
            return open != null;
        }
    }
}
