/*
 * Contract for reading the shopping cart's item count and adding an ingredient with a quantity.
 */
using System.Threading.Tasks;

namespace EvlaNo.AppMobile.Core.Services.Contracts
{
    public interface IShoppingService
    {
        Task<int> GetShoppingCartItemCount();

        Task<int> AddItemInShoppingCart(int ingredientId, int quantity);
    }
}
