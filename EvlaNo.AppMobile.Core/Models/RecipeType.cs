namespace EvlaNo.AppMobile.Core.Models
{
    /// <summary>
    /// Plain id and name pair for recipe categories.
    /// </summary>
    public class RecipeType
    {
        // Category ids of the recipe types (the US mocks switch on them).
        public const int CleansingId = 1;
        public const int HairId = 2;
        public const int BodyId = 3;
        public const int MakeupId = 4;
        public const int PerfumeId = 5;
        public const int ShavingId = 6;

        public int Id { get; set; }

        public string Name { get; set; }
    }
}
