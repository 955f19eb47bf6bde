using System;
using System.Linq;
using Dorbetor.Prileno.Framework.Xamarin.Services.Contracts;

namespace EvlaNo.AppMobile.Core.Services
{
    /// <summary>
    /// Named application logger: each entry is written to the console as
    /// "[Level] name: message", followed by the exception when there is one.
    /// </summary>
    public class AppCenterLogService : ILog
    {
        private readonly string _name;

        public AppCenterLogService(string name = null)
        {
            _name = name ?? "EvlaNo.AppMobile";
        }

        public bool Log(LogLevel logLevel, Func<string> messageFunc, Exception exception = null, params object[] formatParameters)
        {
            // A null message is the "is this level enabled?" query: every level is.
            if (messageFunc == null)
            {
                return true;
            }

            var message = messageFunc();
            if (formatParameters != null && formatParameters.Length > 0)
            {
                message += " " + string.Join(" ", formatParameters.Select(p => p?.ToString()));
            }

            Console.WriteLine($"[{logLevel}] {_name}: {message}");
            if (exception != null)
            {
                Console.WriteLine(exception);
            }

            return true;
        }
    }
}
