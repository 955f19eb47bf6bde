

namespace EvlaNo.AppMobile.Core.Views
{
    /// <summary>
    /// The fields of MyIngredientsView that its main file uses.
    /// </summary>
    public partial class MyIngredientsView
    {
        private bool _styleSetted;
    }
}
