/*
 * Holds HomeViewModel's state: four readonly service references that only a constructor can
 * assign, plus mutable backing values for an image source, a greeting text and two navigation
 * commands.
 */
using System.Windows.Input;
using EvlaNo.AppMobile.Core.Services.Contracts;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.ViewModels
{
    /// <summary>
    /// The fields of HomeViewModel that its main file uses.
    /// </summary>
    public partial class HomeViewModel
    {
        private readonly IUserService _userService;
        private readonly IPopupService _popupService;
        private readonly IAuthenticatedImageService _authenticatedImageService;
        private readonly IConfigService _configService;
        private ImageSource _imageSource;
        private string _helloMessage;
        private ICommand _navigateToMagazineCommand;
        private ICommand _navigateToApplianceShopCommand;
    }
}
