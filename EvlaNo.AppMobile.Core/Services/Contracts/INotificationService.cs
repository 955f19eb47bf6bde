using EvlaNo.AppMobile.Core.Models;

namespace EvlaNo.AppMobile.Core.Services.Contracts
{
	public interface INotificationService
	{
		/// <summary>
		/// Init comes first in the contract; Show takes a whole Notification, while Cancel needs
		/// only its int id.
		/// </summary>
		void Init();
		void Show(Notification notification);

        /// <summary>
        /// Cancel a notification.
        /// </summary>
        /// <param name="id">The notif id to cancel.</param>
        void Cancel(int id);

        /// <summary>
        /// Reschedules all notifications (except past notification dates).
        /// </summary>
        void ReSendNotificationAtReboot();
	}
}
