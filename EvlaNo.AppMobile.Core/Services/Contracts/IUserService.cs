/*
 * Contract for the user session: connect with login and password, read the connected user,
 * disconnect, check the session, prompt when not connected and switch language; two events report
 * user changes, one for web-view connections.
 */
using System;
using System.Threading.Tasks;
using EvlaNo.AppMobile.Core.Args;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Views;

namespace EvlaNo.AppMobile.Core.Services.Contracts
{
    public interface IUserService
    {
        event EventHandler ConnectedUserHasChanged;
        event EventHandler<UserConnectedByWebviewEventArgs> UserConnectedByWebView;

        bool IsConnected { get; }

        Task<User> Connect(string login, string password);

        Task<User> GetConnectedUser();

        Task Disconnect();

        Task CheckUserSession();

        Task<bool> RequestPopupIfUserNotConnected();

        Task<bool> SwitchUserLanguage(string language);
    }
}
