using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvlaNo.AppMobile.Core.Extensions
{
    public static class ColorExtensions
    {
        /// <summary>
        /// Retourne une couleur similaire à color avec la valeur alpha donnée
        /// 
        /// example for a red color with alpha set to 50%.
        /// color.ToAlpha(0.5)
        /// 
        /// </summary>
        /// <param name="color"></param>
        /// <param name="alpha"></param>
        /// <returns>Color with alpha value</returns>
        public static Color ToAlpha(this Color color, double alpha)
        {
            // RGB kept and alpha replaced, e.g. red with 0.5 becomes half transparent red.
            return new Color(color.R, color.G, color.B, alpha);
        }
    }
}
