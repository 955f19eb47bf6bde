/*
 * Reads and updates the signed-in user's shopping cart through the API. For a guest, both methods
 * skip the network entirely. AddItemInShoppingCart posts the item and then calls
 * GetShoppingCartItemCount, so a successful add costs two requests and returns the refreshed
 * count. The failure values differ: the count falls back to 0, while the add returns -1.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Autofac;
using EvlaNo.AppMobile.Core.Exceptions;
using EvlaNo.AppMobile.Core.Extensions;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Models.WebApi;
using EvlaNo.AppMobile.Core.Services.Contracts;
using EvlaNo.AppMobile.Core.Services.Core;
using EvlaNo.AppMobile.Core.Views;

namespace EvlaNo.AppMobile.Core.Services
{
    public class ShoppingService : WebClientServiceBase, IShoppingService
    {
        private readonly Uri _baseUri;
        private readonly IUserService _userService;
        
        public ShoppingService()
        {
            _baseUri = new Uri(Configuration.Consts.CONST_API_BASE_URI);
            // Unlike the other services here, no null check follows this resolution.
            _userService = App.Container.Resolve<IUserService>();
        }

        public async Task<int> GetShoppingCartItemCount()
        {
            if (_userService.IsConnected)
            {
                var actionUri = new Uri(_baseUri, "api/{0}/http/shop/cart/count");

                try
                {
                    var result = await Get<ResultShopCartCount>(actionUri.ToString(),false);
                    if (result != null)
                    {
                        // Count is cast to int, narrowing whatever numeric type the response model
                        // uses.
                        return (int)result.Count;
                    }
                    Console.WriteLine("BTM : Une erreur est survenue lors de la récupération du nombre d'item dans le panier.");
                }
                catch (ApiException e)
                {
                    Console.WriteLine(
                        "BTM : Une erreur est survenue lors de la récupération du nombre d'item dans le panier.");
                    e.LogErrorAndInformUser();
                }
            }
            return 0;
        }

        public async Task<int> AddItemInShoppingCart(int ingredientId, int quantity)
        {
            if (_userService.IsConnected)
            {
                // With a leading slash, this path replaces any path in the base URI and resolves
                // against its host root.
                var actionUri = new Uri(_baseUri, "/shop/cart/update");
                
                // Both values are posted as name/value pairs using their ToString text.
                var parameters = new Dictionary<string, string>
                {
                    {"product_id", ingredientId.ToString()},
                    {"add_qty", quantity.ToString()},
                };

                try
                {
                    var result = await PostHttpRawString(actionUri.ToString(),parameters);
                    // Any non-null response counts as success; its content is not inspected.
                    if (result != null)
                    {
                        Console.WriteLine("BTM : Ajout d'ingrédient envoyé");
                        return await GetShoppingCartItemCount();
                    }
                    Console.WriteLine(
                        $"BTM : Une erreur est survenue lors de l'ajout de l'ingrédient avec l'id {ingredientId} dans le panier.");
                }
                catch (ApiException e)
                {
                    Console.WriteLine(
                        $"BTM : Une erreur est survenue lors de l'ajout de l'ingrédient avec l'id {ingredientId} dans le panier.");
                    e.LogErrorAndInformUser();
                }
            }

            // -1 lets callers tell a failed or guest add apart from an empty cart, which reports
            // 0.
            return -1;
        }
    }
}
