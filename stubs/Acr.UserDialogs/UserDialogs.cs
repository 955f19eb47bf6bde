// Stand-in for Acr.UserDialogs (not served here): only the members EvlaNo calls.
using System;
using System.Collections.Generic;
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

        // The user's answer to a confirm (true = OK). When null, a line is read from Console.In.
        public static Func<ConfirmConfig, bool> ConfirmAnswer { get; set; }
    }

    // Shows each dialog as lines on Console.Out; the titles of the alerts shown are kept for tests.
    public class ConsoleUserDialogs : IUserDialogs
    {
        private static readonly List<string> _alerts = new List<string>();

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
            Console.Out.WriteLine("Answer y/yes for OK:");
            return Task.Run(() =>
            {
                var line = Console.In.ReadLine()?.Trim().ToLowerInvariant();
                return line == "y" || line == "yes";
            });
        }
    }
}
