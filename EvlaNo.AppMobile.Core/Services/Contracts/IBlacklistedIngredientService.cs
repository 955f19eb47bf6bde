using EvlaNo.AppMobile.Core.Models;

namespace EvlaNo.AppMobile.Core.Services.Contracts
{
    /// <summary>
    /// The ingredients the user blacklisted.
    /// </summary>
    public interface IBlacklistedIngredientService : IRelevantItemService<Ingredient>
    {
    }
}
