/*
 * Holds LogBookViewModel's state: three readonly services, a show flag, a web view source and two
 * commands. Prepared recipes sit in an ObservableCollection, whose adds and removes raise
 * CollectionChanged for any bound list to follow.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Services.Contracts;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.ViewModels
{
    /// <summary>
    /// The fields of LogBookViewModel that its main file uses.
    /// </summary>
    public partial class LogBookViewModel
    {
        private bool _showPreparedRecipe;
        private readonly IPreparedRecipeService _preparedRecipeService;
        private readonly IPopupService _popupService;
        private readonly IConfigService _configService;
        private ObservableCollection<PreparedRecipe> _preparedRecipes;
        private WebViewSource _diagnosticsHistorySource;
        private ICommand _showPopupDetailsPreparedRecipeCommand;
        private ICommand _deletePreparedRecipeCommand;
    }
}
