// Stand-in for the Android system's part in running the app: it starts the launcher activity, hands the app
// a VIEW intent for an evlano:// link given as argument (cold start) or typed later (running app), and passes
// on the back button and the user's touches and typing. Pages, popups, toasts and dialogs are printed as they
// are shown.
using System;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Android.Content;
using AndroidStandIn;
using Plugin.Media;

namespace AndroidHost
{
    public static class Program
    {
        private static TaskCompletionSource<string> _answer;

        public static void Main(string[] args)
        {
            // A confirm dialog waits for the next typed line (y/yes = OK).
            UserDialogs.ConfirmAnswer = config =>
            {
                _answer = new TaskCompletionSource<string>();
                var line = _answer.Task.Result.Trim().ToLowerInvariant();
                return line == "y" || line == "yes";
            };

            Console.WriteLine("Commands: evlano://… (a link), back, screen, tab N, tap TEXT, type N TEXT (the Nth field), link TEXT and form NAME=VALUE&… (in the web page), photo PATH (the next photo taken or picked), bluetooth off|on|unsupported|away|near|drop, quit");
            // --bluetooth switches the appliance features on in this run (the shipped value stays off).
            EvlaNo.AppMobile.Core.Configuration.Consts.BLUETOOTH_FEATURES_ENABLED = args.Contains("--bluetooth");
            var link = args.FirstOrDefault(a => a.StartsWith("evlano://"));
            AndroidDevice.Launch(typeof(EvlaNo.AppMobile.Droid.MainActivity).Assembly, link != null ? View(link) : null);

            string input;
            while ((input = Console.ReadLine()) != null)
            {
                var line = input.Trim();
                var answer = _answer;
                if (answer != null && !answer.Task.IsCompleted)
                {
                    answer.SetResult(line);
                }
                else if (line == "quit")
                {
                    break;
                }
                else if (line == "back")
                {
                    AndroidDevice.PressBack();
                }
                else if (line.StartsWith("bluetooth "))
                {
                    var state = line.Substring(10).Trim();
                    AndroidDevice.BluetoothEnabled = state != "off";
                    AndroidDevice.BluetoothSupported = state != "unsupported";
                    AndroidDevice.ApplianceInRange = state != "away";
                    if (state == "drop")
                        AndroidDevice.DropApplianceLink();
                }
                else if (line.StartsWith("photo "))
                {
                    CrossMedia.Current.SourcePath = line.Substring(6).Trim();
                }
                else if (line.StartsWith("evlano://"))
                {
                    AndroidDevice.StartActivity(View(line));
                }
                else if (line.Contains(' ') || line == "screen")
                {
                    Touch.Run(line);
                    AndroidDevice.WaitForIdle();
                }
            }
        }

        private static Intent View(string link) => new Intent(Intent.ActionView, Android.Net.Uri.Parse(link));
    }
}
