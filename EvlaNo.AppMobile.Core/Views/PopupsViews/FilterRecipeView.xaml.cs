/*
 * Popup page that binds its XAML to itself so the controls edit Filter; confirming closes the
 * popup and passes the current filter to the FilterChanged callback.
 */
using EvlaNo.AppMobile.Core.Controls;
using EvlaNo.AppMobile.Core.Models;
using Rg.Plugins.Popup.Services;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvlaNo.AppMobile.Core.Views.PopupsViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FilterRecipeView : PopupPage
    {
        RecipeFilter _filter;
        /// <summary>
        ///  Filter
        /// </summary>
        public RecipeFilter Filter
        {
            get
            {
                return _filter;
            }
            set
            {
                _filter = value;
                // Raising the notification lets bindings refresh when the whole filter object is
                // replaced.
                OnPropertyChanged(nameof(Filter));
            }
        }

        public Action<RecipeFilter> FilterChanged { get; set; }

        public FilterRecipeView()
        {
            InitializeComponent();
            BindingContext = this;
        }

        async void ConfirmFilterClicked(object sender, EventArgs e)
        {
            await PopupNavigation.Instance.PopAsync(true);
            // Runs after the popup is closed; skipped if no callback is assigned, and passes null
            // if Filter was never set.
            FilterChanged?.Invoke(Filter);
        }
    }
}
