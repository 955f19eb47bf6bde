/*
 * Contract for showing a message as a long or short alert.
 */
namespace EvlaNo.AppMobile.Core.Services.Contracts
{
    public interface IToastNotification
    {
        void LongAlert(string message);

        void ShortAlert(string message);
    }
}
