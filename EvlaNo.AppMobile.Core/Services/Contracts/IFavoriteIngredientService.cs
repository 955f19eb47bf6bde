using EvlaNo.AppMobile.Core.Models;

namespace EvlaNo.AppMobile.Core.Services.Contracts
{
    /// <summary>
    /// The user's ingredient wishlist.
    /// </summary>
    public interface IFavoriteIngredientService : IRelevantItemService<Ingredient>
    {
    }
}
