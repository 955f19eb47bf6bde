using Android.App;
using Android.Widget;
using EvlaNo.AppMobile.Core.Services.Contracts;

namespace EvlaNo.AppMobile.Droid.Services
{
	/// <summary>
	/// Shows a short or long Android toast with the given text, using the application context so no
	/// activity is needed.
	/// </summary>
	public class ToastNotificationAndroid : IToastNotification
	{
		public void LongAlert(string message)
		{
			Toast.MakeText(Application.Context, message, ToastLength.Long).Show();
		}

		public void ShortAlert(string message)
		{
			Toast.MakeText(Application.Context, message, ToastLength.Short).Show();
		}
	}
}
