

namespace EvlaNo.AppMobile.Core.Views
{
    /// <summary>
    /// The fields of RecipeDetailView that its main file uses.
    /// </summary>
    public partial class RecipeDetailView
    {
        private bool _styleSetted;
    }
}
