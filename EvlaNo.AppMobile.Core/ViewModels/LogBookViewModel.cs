/*
 * Shows the user's logbook: a list of prepared recipes from the prepared-recipe service and a
 * diagnostics-history web page taken from the app config. Both are loaded in
 * InitializeAfterNavigationAsync and exposed as bindable properties. Two commands act on single
 * items of that list: one opens a details popup, the other asks the user to confirm, deletes the
 * recipe through the service and then drops it from the local collection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Dorbetor.Prileno.Framework.Xamarin.Services.Contracts;
using Akavache;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Services.Contracts;
using EvlaNo.AppMobile.Core.Resources;
using System.Windows.Input;
using Xamarin.Forms;
using Plugin.LocalNotifications;


namespace EvlaNo.AppMobile.Core.ViewModels
{
    public partial class LogBookViewModel : ViewModelBase<string>
    {
        #region Private Fields
        #endregion

        #region Constructor
        public LogBookViewModel(ILogProvider logProvider, INavigationService navigationService,
            IPreparedRecipeService preparedRecipeService, IPopupService popupService,
            IConfigService configService) : base(logProvider, navigationService)
        {
            // Assigned to the backing field directly, so no property-change notification is raised
            // while the object is still being built.
            _showPreparedRecipe = false;

            _preparedRecipeService = preparedRecipeService;
            _popupService = popupService;
            _configService = configService;
        }
        #endregion

        #region Public Properties
        public override string Title => Labels.LogBookTitle;
        public override bool IsBackVisible => true;

        /// <summary>
        /// Replaced with a new collection on each load after navigation; between loads, deletions
        /// call Remove on it so a bound list updates without the property being reassigned.
        /// </summary>
        public ObservableCollection<PreparedRecipe> PreparedRecipes
        {
            get => _preparedRecipes;
            set => SetProperty(ref _preparedRecipes, value);
        }

        public WebViewSource DiagnosticsHistorySource
        {
            get => _diagnosticsHistorySource;
            set => SetProperty(ref _diagnosticsHistorySource, value);
        }

        public bool ShowPreparedRecipe
        {
            get => _showPreparedRecipe;
            set => SetProperty(ref _showPreparedRecipe, value);
        }
        #endregion

        /// <summary>
        /// Built lazily on first read and cached, so every binding gets the same Command instance;
        /// the command parameter must be the PreparedRecipe to show.
        /// </summary>
        public ICommand ShowPopupDetailsPreparedRecipeCommand =>
            _showPopupDetailsPreparedRecipeCommand ?? (_showPopupDetailsPreparedRecipeCommand = new Command<PreparedRecipe>(ShowPopup));

        void ShowPopup(PreparedRecipe preparedRecipe)
        {
            _popupService.ShowPopupDetailsPreparedRecipe(preparedRecipe);
        }

        public ICommand DeletePreparedRecipeCommand =>
            _deletePreparedRecipeCommand ?? (_deletePreparedRecipeCommand = new Command<PreparedRecipe>(DeletePreparedRecipe));

        /// <summary>
        /// async void because it is the handler of a Command; if the user cancels the dialog,
        /// nothing is changed.
        /// </summary>
        async void DeletePreparedRecipe(PreparedRecipe preparedRecipe)
        {
            var mustDelete = await UserDialogs.Instance.ConfirmAsync(new ConfirmConfig
            {
                Title = Labels.LogBookDeletePreparedRecipeConfirmDialogTitle,
                Message = Labels.LogBookDeletePreparedRecipeConfirmDialogMessage,
                OkText = Labels.LogBookDeletePreparedRecipeConfirmDialogOKText,
                CancelText = Labels.LogBookDeletePreparedRecipeConfirmDialogCancelText
            });

            if (mustDelete)
            {
                // The service delete is awaited before the local removal, so the item leaves the
                // list only after the call returns; if the call throws, the item stays.
                await _preparedRecipeService.DeletePreparedRecipe(preparedRecipe.PreparedId);
                _preparedRecipes.Remove(preparedRecipe);
            }
        }

        public override async Task InitializeBeforeNavigationAsync()
        {
            // Nothing to prepare before navigation; awaiting an already completed task only
            // satisfies the async override.
            await Task.FromResult(0);
        }

        public async override Task InitializeAfterNavigationAsync()
        {
            PreparedRecipes = new ObservableCollection<PreparedRecipe>(await _preparedRecipeService.GetPreparedRecipes());

            var result = await _configService.GetConfigWithAlertOnError();

            // The null-conditional covers a null config result, and the empty property pattern
            // checks the history value for null.
            if (result?.WebViewDiagnosticsHistory is { })
            {
                DiagnosticsHistorySource = (WebViewSource) result.WebViewDiagnosticsHistory;
            }
            else
            {
                // Falls back to inline HTML error text, so the web view always receives a source
                // even when the config gave none.
                DiagnosticsHistorySource = new HtmlWebViewSource() { Html = Labels.WebViewNullUrlErrorText };
            }
        }

    }
}
