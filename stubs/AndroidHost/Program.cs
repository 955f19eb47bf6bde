// Stand-in for the Android system's part in running the app: it starts the launcher activity, hands the app
// a VIEW intent for an evlano:// link given as argument (cold start) or typed later (running app), and passes
// on the back button, the user's touches and typing, the answers to dialogs, a reboot of the phone and the
// leaving of the app. Pages, popups, toasts and dialogs are printed as they are shown.
using System;
using System.IO;
using System.Linq;
using Acr.UserDialogs;
using Akavache;
using Android.Content;
using AndroidStandIn;
using Plugin.LocalNotifications;
using Plugin.Media;

namespace AndroidHost
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Console.WriteLine("Commands: evlano://… (a link), back, screen, tab N, tap [N] NAME (the Nth element showing a text or an image's name), "
                + "switch N, pick N ITEM (the Nth switch or picker), swipe left|right, type N TEXT (the Nth field), link TEXT and form NAME=VALUE&… (in the web page), "
                + "y|n (a confirm), photo PATH (the next photo taken or picked), bluetooth off|on|unsupported|away|near|drop, reboot, quit");
            // --bluetooth switches the appliance features on in this run (the shipped value stays off).
            EvlaNo.AppMobile.Core.Configuration.Consts.BLUETOOTH_FEATURES_ENABLED = args.Contains("--bluetooth");
            var link = args.FirstOrDefault(a => a.StartsWith("evlano://"));
            Start(link != null ? View(link) : null);

            string input;
            while ((input = Console.ReadLine()) != null)
            {
                var line = input.Trim();
                if (ConsoleUserDialogs.Answer(line))
                {
                    AndroidDevice.WaitForIdle();
                }
                else if (line == "quit")
                {
                    // Leaving the app pauses and stops it (it saves its properties) before the host ends.
                    AndroidDevice.MoveToBackground();
                    break;
                }
                else if (line == "reboot")
                {
                    // The alarms die with the phone; the app's boot receiver sets them again. Then the user opens the app.
                    foreach (var id in CrossLocalNotifications.Current.Scheduled.Keys.ToList())
                        CrossLocalNotifications.Current.Cancel(id);
                    AndroidDevice.Reboot();
                    Start(null);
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
                    if (state == "drop" || state == "off")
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

        // A new process of the app: its object cache lives in the phone's data folder.
        private static void Start(Intent intent)
        {
            BlobCache.BaseFolder = Path.Combine(AndroidDevice.DataDirectory, "cache");
            AndroidDevice.Launch(typeof(EvlaNo.AppMobile.Droid.MainActivity).Assembly, intent);
        }

        private static Intent View(string link) => new Intent(Intent.ActionView, Android.Net.Uri.Parse(link));
    }
}
