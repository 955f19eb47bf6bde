using EvlaNo.AppMobile.Core.Services.Contracts;

namespace EvlaNo.AppMobile.Core.ViewModels
{
    /// <summary>
    /// The fields of MagazineViewModel that its main file uses.
    /// </summary>
    public partial class MagazineViewModel
    {
        private readonly IConfigService _configService;
        private string _webViewSourceUrl;
    }
}
