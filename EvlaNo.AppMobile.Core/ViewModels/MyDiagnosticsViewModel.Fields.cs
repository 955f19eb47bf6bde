using EvlaNo.AppMobile.Core.Services.Contracts;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.ViewModels
{
    /// <summary>
    /// The fields of MyDiagnosticsViewModel that its main file uses.
    /// </summary>
    public partial class MyDiagnosticsViewModel
    {
        private readonly IConfigService _configService;
        private UrlWebViewSource _webViewSourceUrl;
    }
}
