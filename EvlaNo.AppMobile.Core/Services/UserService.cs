/*
 * Keeps the signed-in user for the app session and talks to the web API's auth, user, logout and
 * language endpoints through the base class's Get and Post helpers. Connect posts the credentials
 * and, on success, loads the profile through GetConnectedUser, which also downloads the user's
 * image and caches the result in _user. CheckUserSession compares the server session with the
 * cached user: it reloads the user when the logins differ and clears it when the session is gone.
 * Most changes to the cached user go through UserHasBeenChanged, which raises
 * ConnectedUserHasChanged and then empties the in-memory cache. ApiException failures are caught,
 * logged to the console and passed to LogErrorAndInformUser instead of being rethrown.
 */
using System;
using System.Threading.Tasks;
using Autofac;
using Xamarin.Forms;
using EvlaNo.AppMobile.Core.Args;
using EvlaNo.AppMobile.Core.Converters;
using EvlaNo.AppMobile.Core.Exceptions;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Models.WebApi;
using EvlaNo.AppMobile.Core.Resources;
using EvlaNo.AppMobile.Core.Services.Contracts;
using EvlaNo.AppMobile.Core.Services.Core;
namespace EvlaNo.AppMobile.Core.Services
{
    public class UserService : WebClientServiceBase, IUserService
    {
        /// <summary>
        /// Raised by UserHasBeenChanged whenever the cached user is loaded or cleared.
        /// </summary>
        public event EventHandler ConnectedUserHasChanged;
        /// <summary>
        /// Raised only by CheckUserSession when the server reports a different login than the
        /// cached one. It carries the previously saved language and the new user's language.
        /// </summary>
        public event EventHandler<UserConnectedByWebviewEventArgs> UserConnectedByWebView;
        private readonly Uri _baseUri;
        private readonly IPopupService _popupService;
        private readonly ICacheService _cacheService;

        /// <summary>
        /// Services are resolved from App.Container, so the container must be built before this
        /// service is constructed.
        /// </summary>
        public UserService()
        {
            _baseUri = new Uri(Configuration.Consts.CONST_API_BASE_URI);
            _popupService = App.Container.Resolve<IPopupService>();
            _cacheService = App.Container.Resolve<ICacheService>();
        }

        /// <summary>
        /// Reflects only the cached user and does not query the server. CheckUserSession is what
        /// keeps it in line with the server session.
        /// </summary>
        public bool IsConnected => _user != null;

        private User _user = null;

        public async Task<User> Connect(string login, string password)
        {
            // When a user is already cached, the credentials are not sent and the cached user is
            // returned.
            if (_user == null)
            {
                var param = new WebApiParams<ParamsConnection> { Parameters = new ParamsConnection { login = login, password = password } };
                var actionUri = new Uri(_baseUri, "api/{0}/http/auth");
                try
                {
                    var result = await Post<ResultBasic, object>(actionUri.ToString(), param);
                    // On success, GetConnectedUser sets _user itself and raises the change event.
                    // On failure, a toast is shown and null is returned.
                    if (result.Success)
                    {
                        _user = await this.GetConnectedUser();
                    }
                    else
                    {
                        DependencyService.Get<IToastNotification>().LongAlert(Labels.UserConnectionInvalidCredential);
                    }
                }
                catch (ApiException e)
                {
                    System.Console.WriteLine("BTM : Une erreur est survenue lors de la connexion.");
                    e.LogErrorAndInformUser();
                }
            }
            return _user;
        }

        public async Task<User> GetConnectedUser()
        {
            System.Console.WriteLine("BTM : GetconnectedUser : _user is null ? " + (_user == null));
            // A cached user is returned as is. A null or unsuccessful result leaves _user null, so
            // the method returns null.
            if (_user == null)
            {
                try
                {
                    var actionUri = new Uri(_baseUri, "api/{0}/http/user");
                    ResultUser result = await Get<ResultUser>(actionUri.ToString(), false);
                    if (result != null)
                    {
                        if (result.Success)
                        {
                            var authenticatedImage = App.Container.Resolve<IAuthenticatedImageService>();
                            // Joins the configured base URI and the relative image path as plain
                            // strings, so the separator between them must come from one of the two
                            // values.
                            var imageUri = new Uri(Configuration.Consts.CONST_API_BASE_URI + result.Image);
                            var byteUserImage = await authenticatedImage.GetAuthenticatedImageAsync(imageUri);
                            result.DownloadedImage = ByteArrayToImageSourceConverter.Default.Convert(byteUserImage);
                            _user = result;

                            // The popup is hidden only after the user and image are set, and only
                            // then do listeners hear of the change.
                            await _popupService.HidePopup();
                            await this.UserHasBeenChanged();
                        }
                    }
                    else
                    {
                        System.Console.WriteLine("BTM : Une erreur est survenue lors de la récupération de l'utilisateur.");
                    }
                }
                catch (ApiException e)
                {
                    System.Console.WriteLine("BTM : Une erreur est survenue lors de la récupération de l'utilisateur.");
                    e.LogErrorAndInformUser();
                }

            }
            return _user;
        }

        public async Task Disconnect()
        {
            var actionUri = new Uri(_baseUri, "api/{0}/http/logout");
            try
            {
                var result = await Get<ResultBasic>(actionUri.ToString(), false);
                // _user is cleared only when the server confirms the logout. On failure the cached
                // user stays and IsConnected remains true.
                if (result.Success)
                {
                    _user = null;
                    await this.UserHasBeenChanged();
                }
                else
                {
                    System.Console.WriteLine("BTM : Une erreur est survenue lors de la déconnexion.");
                }
            }
            catch (ApiException e)
            {
                System.Console.WriteLine("BTM : Une erreur est survenue lors de la déconnexion.");
                e.LogErrorAndInformUser();
            }
        }

        public async Task CheckUserSession()
        {
            var mustDisconnectUser = false;
            // The saved language is read before the server call so the event can report the
            // language in effect before the session changed.
            object savedLanguage = null;
            if (Application.Current != null)
            {
                if (Application.Current.Properties.ContainsKey("Language"))
                {
                    savedLanguage = Application.Current.Properties["Language"];
                }
            }
            var actionUri = new Uri(_baseUri, "api/{0}/http/auth");
            try
            {
                var result = await Get<ResultAuth>(actionUri.ToString(), false);
                if (result != null && result.Success)
                {
                    // The user is reloaded when none is cached or the login differs, ignoring
                    // case. For example, cached "Alice" against server "alice" counts as the same
                    // user and nothing happens.
                    if (_user == null || !_user.Login.Equals(result.Login, StringComparison.OrdinalIgnoreCase))
                    {
                        // Clearing first stops GetConnectedUser from returning the old cached
                        // user.
                        _user = null;

                        await this.GetConnectedUser();
                        // Fires even if the reload failed. In that case NewLanguage is an empty
                        // string.
                        UserConnectedByWebView?.Invoke(this, new UserConnectedByWebviewEventArgs
                        {
                            OldLanguage = (savedLanguage == null ? "" : savedLanguage.ToString()),
                            NewLanguage = (_user == null ? "" : _user.Lang)
                        });
                    }
                }
                else
                {
                    System.Console.WriteLine("BTM : la session est expirée.");
                    mustDisconnectUser = true;
                }
            }
            catch (ApiException e)
            {
                System.Console.WriteLine("BTM : la session est expirée.");
                e.LogErrorAndInformUser();
                mustDisconnectUser = true;
            }
            // The change event is raised only if a user was cached, so repeated checks on an
            // expired session do not empty the cache again each time.
            if (mustDisconnectUser && _user != null)
            {
                _user = null;
                await this.UserHasBeenChanged();
            }
        }

        public async Task<bool> RequestPopupIfUserNotConnected()
        {
            // When not connected, returns false once the login view has been requested, so callers
            // cannot assume a user afterwards.
            if (IsConnected)
                return true;
            await _popupService.ShowRequestLoginView();
            return false;
        }

        public async Task<bool> SwitchUserLanguage(string language)
        {
            // The language value is appended to the path unchanged. The cached user's Lang is not
            // updated here.
            var actionUri = new Uri(_baseUri, "api/{0}/http/lang/" + language);


            try
            {
                var result = await Get<ResultBasic>(actionUri.ToString(), false);
                if (!result.Success)
                {
                    System.Console.WriteLine("BTM : Une erreur est survenue lors du changement de langue.");
                }
                return result.Success;
            }
            catch (ApiException e)
            {
                System.Console.WriteLine("BTM : Une erreur est survenue lors du changement de langue.");
                e.LogErrorAndInformUser();
                return false;
            }
        }

        private async Task UserHasBeenChanged()
        {
            // Handlers run before the in-memory cache is emptied.
            ConnectedUserHasChanged?.Invoke(this, new EventArgs());
            await _cacheService.DeleteAll(CacheMode.InMemory);
        }
    }
}
