using EvlaNo.AppMobile.Core.Models;

namespace EvlaNo.AppMobile.Core.Services.Contracts
{
    /// <summary>
    /// The user's favourite recipes.
    /// </summary>
    public interface IFavoriteRecipeService : IRelevantItemService<Recipe>
    {
    }
}
