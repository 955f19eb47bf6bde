namespace EvlaNo.AppMobile.Core.Views
{
    /// <summary>
    /// The three screens of the recipe composition wizard, in order.
    /// </summary>
    public enum DisplayedScreen
    {
        Global,
        Ingredients,
        Steps
    }
}
