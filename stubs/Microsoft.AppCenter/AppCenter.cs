// Stand-in for Microsoft.AppCenter, .Analytics and .Crashes (not served here): only the members
// EvlaNo calls. Nothing is recorded or sent.
using System;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static void Start(string appSecret, params Type[] services)
        {
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    // Passed to AppCenter.Start as typeof(Analytics).
    public static class Analytics
    {
    }
}

namespace Microsoft.AppCenter.Crashes
{
    // Passed to AppCenter.Start as typeof(Crashes); IngredientService.cs imports the namespace.
    public static class Crashes
    {
    }
}
