namespace EvlaNo.AppMobile.Core.Models
{
    /// <summary>
    /// Plain id and name pair for recipe categories.
    /// </summary>
    public class RecipeType
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}
