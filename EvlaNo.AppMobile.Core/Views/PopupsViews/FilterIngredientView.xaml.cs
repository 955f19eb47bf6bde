/*
 * Popup that lets the user choose an ingredient filter, binding its controls to the Filter
 * property and, on confirm, closing itself and passing that Filter to the FilterChanged callback.
 */
using System;
using System.Collections.Generic;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PaddingButton = EvlaNo.AppMobile.Core.Controls.PaddingButton;
using PopupPage = EvlaNo.AppMobile.Core.Controls.PopupPage;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Resources;
using Rg.Plugins.Popup.Services;


namespace EvlaNo.AppMobile.Core.Views.PopupsViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FilterIngredientView
    {
        public IngredientFilter Filter
        {
            get { return _filter; }
            set
            {
                _filter = value;
                // Notifies bindings so that a newly assigned filter object shows up in the page.
                OnPropertyChanged(nameof(Filter));
            }
        }

        public Action<IngredientFilter> FilterChanged { get; set; }
        private IngredientFilter _filter;

        public FilterIngredientView()
        {
            InitializeComponent();
            PickerBlackList.ItemsSource = new List<string>
            {
                Labels.TextFilterAll,
                Labels.TextFilterNoBlackList,
                Labels.TextFilterBlackList
            };
            // Bindings in the markup resolve against this page, and so against its Filter.
            BindingContext = this;
        }

        private async void ConfirmFilterClicked(object sender, EventArgs e)
        {
            // The popup closes before the callback runs, so the callback runs after the popup is
            // gone; a null callback is skipped.
            await PopupNavigation.Instance.PopAsync(true);
            FilterChanged?.Invoke(Filter);
        }
    }
}
