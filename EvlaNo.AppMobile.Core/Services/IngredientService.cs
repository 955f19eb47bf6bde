/*
 * Loads ingredients from the API and derives display fields from them, with lookup, search and
 * favourite helpers built on top. Every lookup goes through GetAllIngredients or
 * GetIngredientsByType, and both of these call GetIngredientsFromApi. That method returns an empty
 * list when the response is null or empty or an ApiException is thrown, and it runs
 * CalculateFields on non-empty results to fill the type ID, variant prices, and origin and
 * certification texts. The constructor resolves the user, favourite and blacklist services from
 * the container and throws if any of them is missing.
 */
using EvlaNo.AppMobile.Core.Exceptions;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Resources;
using EvlaNo.AppMobile.Core.Services.Contracts;
using EvlaNo.AppMobile.Core.Services.Core;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using EvlaNo.AppMobile.Core.Extensions;
using Autofac;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.Services
{
	public class IngredientService : WebClientServiceBase, IIngredientService
	{
		private readonly Uri _baseUri;
		private IUserService _userService;
		private IFavoriteIngredientService _favoriteIngredientService;
		private IBlacklistedIngredientService _blacklistedIngredientService;

		public IngredientService()
		{
			_userService = App.Container.Resolve<IUserService>();
			if (_userService == null)
			{
				throw new Exception("MockIngredientService creation error : Mvx.GetSingleton<IUserService>() is null");
			}

			_favoriteIngredientService = App.Container.Resolve<IFavoriteIngredientService>();
			if (_favoriteIngredientService == null)
			{
				throw new Exception("MockIngredientService creation error : Mvx.GetSingleton<IFavoriteIngredientService>() is null");
			}

			_blacklistedIngredientService = App.Container.Resolve<IBlacklistedIngredientService>();
			if (_blacklistedIngredientService == null)
			{
				throw new Exception("MockIngredientService creation error : Mvx.GetSingleton<IBlacklistedIngredientService>() is null");
			}

			_baseUri = new Uri(Configuration.Consts.CONST_API_BASE_URI);
		}
		

		public async Task<List<Ingredient>> GetIngredientsByType(int ingredientTypeId)
		{
			return await GetIngredientsFromApi(ingredientTypeId) ?? new List<Ingredient>();
		}

		public async Task<Ingredient> GetIngredientById(int ingredientId)
		{
			var allIngredients = await GetAllIngredients();
			foreach (var ingredient in allIngredients)
			{
				if (ingredient != null && ingredient.Id == ingredientId)
				{
					return ingredient;
				}
			}

			// Throws rather than returning null when no ingredient has the ID, so callers such as
			// GetIngredientNameById see the exception.
			throw new Exception($"Ingredient with id {ingredientId} can not be found.");
		}

		public async Task<string> GetIngredientNameById(int ingredientId)
		{
			Ingredient ingredient = await GetIngredientById(ingredientId);
			return ingredient != null ? ingredient.CommercialName : string.Empty;
		}

		public async Task<List<string>> GetIngredientNamesByIds(List<int> ingredientIds)
		{
			var allIngredients = await GetAllIngredients();
			// If either list is null or empty, the result is an empty name list; names follow
			// catalogue order, not the order of ingredientIds.
			if (ingredientIds?.Count > 0 && allIngredients?.Count > 0)
			{
				return allIngredients.Where(x => ingredientIds.Contains(x.Id)).Select(ing => ing.CommercialName).ToList();
			}

			return new List<string>();
		}

		public async Task<List<Ingredient>> SearchIngredients(string searchText)
		{
			List<Ingredient> allIngredients = await GetAllIngredients();

			// A blank search returns the full list sorted by commercial name.
			if (string.IsNullOrWhiteSpace(searchText))
			{
				return allIngredients.OrderBy(m => m.CommercialName).ToList();
			}

			// The query and each name both pass through RemoveDiacriticsAndCase before the
			// substring test, and entries that have no name are skipped.
			searchText = searchText.RemoveDiacriticsAndCase();
			return allIngredients.Where(x => x != null && x.CommercialName != null && x.CommercialName.RemoveDiacriticsAndCase().Contains(searchText)).ToList().OrderBy(m => m.CommercialName).ToList();
		}
		
		public async Task<List<Ingredient>> GetAllIngredients()
		{
			// -1 selects the full product list instead of a single category.
			return await GetIngredientsFromApi(-1) ?? new List<Ingredient>();
		}

		public async Task<List<Ingredient>> GetMyOwnIngredients()
		{
			List<Ingredient> myOwnIngredients = new List<Ingredient>();

			myOwnIngredients.AddRange(await _favoriteIngredientService.GetRelevantsItems());

			return myOwnIngredients;
		}

		//--------------------
		//	API calls
		//--------------------

		private async Task<List<Ingredient>> GetIngredientsFromApi(int ingredientTypeId)
		{
			try
			{
				Uri actionUri;
				if (ingredientTypeId == -1)
				{
					actionUri = new Uri(_baseUri, "api/{0}/http/products");
				}
				else
				{
					// The doubled braces produce a literal {0} in the path, the same as in the
					// unfiltered route; only the category ID is interpolated.
					actionUri = new Uri(_baseUri, $"api/{{0}}/http/products/cat/{ingredientTypeId}");
				}

				List<Ingredient> result = await Get<List<Ingredient>>(actionUri.ToString(), true);
				if (result != null)
				{
					if (result.Count > 0)
					{
						CalculateFields(result);
						return result;
					}
					else
					{
						Console.WriteLine($"BTM : Aucun ingrédient n'a été récupérée. ingredientTypeId : {ingredientTypeId}");
					}
				}
				else
				{
					Console.WriteLine($"BTM : Une erreur est survenue lors de la récupération des ingrédients. ingredientTypeId : {ingredientTypeId}");
				}

			}
			catch (ApiException apiEx)
			{
				Console.WriteLine($"BTM : Une erreur est survenue lors de la récupération des ingrédients. ingredientTypeId : {ingredientTypeId}");
				apiEx.LogErrorAndInformUser();
			}
			// Reached on a null or empty response or on an ApiException; other exception types are
			// not caught here.
			return new List<Ingredient>();
		}

		private void CalculateFields(List<Ingredient> ingredients)
		{
			if (ingredients?.Count > 0)
			{
				foreach (Ingredient ing in ingredients)
				{
					if (ing != null)
					{
						if (ing.TypeIdContainer?.Count > 0)
						{
							int typeId;
							// Only the first entry of TypeIdContainer is used; for example "12"
							// gives TypeId 12, and a non-numeric value gives -1. A null or empty
							// container leaves TypeId as it was.
							if(int.TryParse(ing.TypeIdContainer[0], out typeId))
							{
								ing.TypeId = typeId;
							}
							else
							{
								ing.TypeId = -1;
							}
						}

						if (ing.Variants?.Count > 0)
						{
							//If variant volume is null, we remove it due to the api sending unwanted data
							foreach (var variant in ing.Variants.Where(variant => variant.Volume == null).ToList())
							{
								// Removing entries inside the loop works because the loop iterates
								// a ToList copy of the matching variants, not Variants itself.
								ing.Variants.Remove(variant);
							}

							// Once set, Origin and Certification are not overwritten, so the first
							// variant in list order that has a non-blank value supplies them.
							foreach (IngredientVariant variant in ing.Variants)
							{
								// For example, a price of 5 with a PriceExtra of 1.5 gives 6.5.
								variant.CalculatedPrice = ing.Price + variant.PriceExtra;
								// On sauvegarde la certification et l'origine du produit s'il n'en a pas lui-même
								if (string.IsNullOrWhiteSpace(ing.Origin)) ing.Origin = variant.Origin;
								if (string.IsNullOrWhiteSpace(ing.Certification)) ing.Certification = variant.Quality;
							}

							// Joins the origin line and the certification with a newline. Trim
							// removes the trailing newline when only the origin is present, and an
							// ingredient with neither gets an empty string.
							ing.OriginCertificationText = ((!string.IsNullOrWhiteSpace(ing.Origin) ? $"{Labels.IngredientDetailOrigin}: {ing.Origin}\n" : "")
								  + (!string.IsNullOrWhiteSpace(ing.Certification) ? $"{Labels.IngredientDetailCertification}: {ing.Certification}" : "")).Trim();

							ing.OriginCertificationShortText = ((!string.IsNullOrWhiteSpace(ing.Origin) ? $"{Labels.IngredientDetailOriginShort}: {ing.Origin}\n" : "")
								  + (!string.IsNullOrWhiteSpace(ing.Certification) ? $"{Labels.IngredientDetailCertificationShort}: {ing.Certification}" : "")).Trim();

							ObservableCollection<IngredientVariant> sortedVariants = new ObservableCollection<IngredientVariant>();

							// Variants are replaced by a new collection ordered by ascending
							// PriceExtra; OrderBy keeps variants with equal extras in their
							// previous order.
							foreach (IngredientVariant variant in ing.Variants.OrderBy(x => x.PriceExtra))
							{
								sortedVariants.Add(variant);
							}

							ing.Variants = sortedVariants;
						}
					}
				}
			}
		}
	}
}
