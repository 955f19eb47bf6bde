/*
 * Gives every popup an overlay color from the PopupOverlay application resource, adjusted through
 * ToAlpha(0.8), and closes it on background taps.
 */
using Xamarin.Forms;

using EvlaNo.AppMobile.Core.Extensions;

using System.ComponentModel;

namespace EvlaNo.AppMobile.Core.Controls
{
    public class PopupPage : Rg.Plugins.Popup.Pages.PopupPage, INotifyPropertyChanged
    {
        public PopupPage()
        {
            BackgroundColor = ((Color)Application.Current.Resources["PopupOverlay"]).ToAlpha(0.8);

            CloseWhenBackgroundIsClicked = true;
        }
    }
}
