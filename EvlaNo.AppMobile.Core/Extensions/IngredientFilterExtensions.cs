/*
 * Builds the pick lists for the ingredient origin and certification filters, and applies an
 * IngredientFilter to a set of ingredients. Each pick list starts with the default "all" label.
 * When any ingredient lacks a value, the "none" label comes next, followed by the distinct values
 * in sorted order. The Update methods merge a fresh list into an existing one, re-sort it, and
 * move those two labels back to the top. FilterBy keeps an ingredient only when it passes the
 * favorite, blacklist, origin and certification checks. The origin and certification checks
 * compare against the same two labels that the pick lists contain.
 */
using System.Collections.Generic;
using System.Linq;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Resources;

namespace EvlaNo.AppMobile.Core.Extensions
{
    public static class IngredientFilterExtensions
    {
        public static IEnumerable<string> GetOriginList(this IEnumerable<Ingredient> ingredients)
        {
            // Distinct runs before sorting. OrderBy uses the default string comparer, which sorts
            // null ahead of every other string.
            var originList = ingredients.Select(ingredient => ingredient.Origin).Distinct().OrderBy(o => o).ToList();

            originList.Insert(0, Labels.TextFilterDefaultValue);

            // Both indices are taken before anything is removed. That is why the empty string is
            // removed by value below: removing null first shifts the empty string's position.
            var indexNull = originList.IndexOf(null);
            var indexEmpty = originList.IndexOf(string.Empty);

            if (indexNull != -1)
            {
                originList.RemoveAt(indexNull);
            }
            
            if (indexEmpty != -1)
            {
                originList.Remove(string.Empty);
            }

            // The sum is above -2 only when at least one index was found. For example, null at 1
            // with no empty string gives 1 + -1 = 0, so the "none" label goes in right after the
            // default label.
            if (indexNull + indexEmpty > -2)
            {
                originList.Insert(1, Labels.TextFilterDefaultNoneValue);
            }

            return originList;
        }

        /// <summary>
        /// AddRange appends to the caller's list itself before the variable is reassigned, so that
        /// list ends up holding the unsorted merge. The sorted result is a separate list.
        /// </summary>
        public static IEnumerable<string> UpdateOriginList(this IEnumerable<Ingredient> ingredients, List<string> originList)
        {
            if (originList == null)
            {
                originList = new List<string>();
            }

            originList.AddRange(ingredients.GetOriginList());
            // Sorting moves the default and "none" labels to their alphabetical places, and
            // Distinct leaves one copy of each. The next steps put them back at positions 0 and 1.
            originList = originList.Distinct().OrderBy(o => o).ToList();
            originList.Remove(Labels.TextFilterDefaultValue);
            originList.Insert(0, Labels.TextFilterDefaultValue);
            
            // The "none" label is moved back to position 1 only when one of the two merged lists
            // contained it.
            if (originList.Contains(Labels.TextFilterDefaultNoneValue) && originList.IndexOf(Labels.TextFilterDefaultNoneValue) != 1)
            {
                originList.Remove(Labels.TextFilterDefaultNoneValue);
                originList.Insert(1, Labels.TextFilterDefaultNoneValue);
            }

            return originList.ToList();
        }
        
        /// <summary>
        /// Same steps as GetOriginList, applied to Certification instead of Origin.
        /// </summary>
        public static IEnumerable<string> GetCertificationList(this IEnumerable<Ingredient> ingredients)
        {
            var certificationList = ingredients.Select(ingredient => ingredient.Certification).Distinct().OrderBy(c => c).ToList();
            
            certificationList.Insert(0, Labels.TextFilterDefaultValue);
            
            var indexNull = certificationList.IndexOf(null);
            var indexEmpty = certificationList.IndexOf(string.Empty);

            if (indexNull != -1)
            {
                certificationList.RemoveAt(indexNull);
            }
                    
            if (indexEmpty != -1)
            {
                certificationList.Remove(string.Empty);
            }

            if (indexNull + indexEmpty > -2)
            {
                certificationList.Insert(1, Labels.TextFilterDefaultNoneValue);
            }

            return certificationList;
        }

        /// <summary>
        /// Same merge as UpdateOriginList; the caller's list likewise receives the appended items.
        /// </summary>
        public static IEnumerable<string> UpdateCertificationList(this IEnumerable<Ingredient> ingredients, List<string> certificationList)
        {
            if (certificationList == null)
            {
                certificationList = new List<string>();
            }

            certificationList.AddRange(ingredients.GetCertificationList());
            certificationList = certificationList.Distinct().OrderBy(c => c).ToList();
            certificationList.Remove(Labels.TextFilterDefaultValue);
            certificationList.Insert(0, Labels.TextFilterDefaultValue);
            
            if (certificationList.Contains(Labels.TextFilterDefaultNoneValue) && certificationList.IndexOf(Labels.TextFilterDefaultNoneValue) != 1)
            {
                certificationList.Remove(Labels.TextFilterDefaultNoneValue);
                certificationList.Insert(1, Labels.TextFilterDefaultNoneValue);
            }

            return certificationList.ToList();
        }
        
        public static IEnumerable<Ingredient> FilterBy(this IEnumerable<Ingredient> ingredientList, IngredientFilter ingredientFilter)
        {
            var ingredientFiltered = new List<Ingredient>();
            foreach (var ingredient in ingredientList)
            {
                // The checks are joined with short-circuit ||, so once one fails the later checks
                // are skipped and the ingredient is dropped.
                if (!IngredientMatchFavoriteFilter(ingredient, ingredientFilter) || 
                    !IngredientMatchBlackList(ingredient, ingredientFilter) || 
                    !IngredientMatchOriginFilter(ingredient, ingredientFilter) ||
                    !IngredientMatchCertificationFilter(ingredient, ingredientFilter))
                {
                    continue;
                }

                ingredientFiltered.Add(ingredient);
            }

            return ingredientFiltered;
        }

        private static bool IngredientMatchFavoriteFilter(Ingredient ingredient, IngredientFilter filter)
        {
            // With the favorites-only flag off, every ingredient passes; with it on, only
            // favorites pass.
            return (!filter.DisplayFavoriteIngredientOnly) || (filter.DisplayFavoriteIngredientOnly == ingredient.IsFavorite);
        }

        private static bool IngredientMatchBlackList(Ingredient ingredient, IngredientFilter filter)
        {
            // && binds tighter than ||, so each Type pairs with its own condition. All keeps
            // everything, BlackList keeps only blacklisted ingredients, and NoBlackList keeps only
            // the rest. Any other Type value rejects every ingredient.
            return filter.Type == IngredientFilter.TypeIngredient.All ||
                   filter.Type == IngredientFilter.TypeIngredient.BlackList && ingredient.IsBlackListed ||
                   filter.Type == IngredientFilter.TypeIngredient.NoBlackList && !ingredient.IsBlackListed;
        }
        
        private static bool IngredientMatchOriginFilter(Ingredient ingredient, IngredientFilter filter)
        {
            // The default label matches every origin. The "none" label matches an origin that is
            // null, empty or whitespace only. Any other selection must equal the origin exactly.
            return filter.OriginSelected == Labels.TextFilterDefaultValue || filter.OriginSelected == ingredient.Origin
                   || filter.OriginSelected == Labels.TextFilterDefaultNoneValue && string.IsNullOrWhiteSpace(ingredient.Origin);
        }
        private static bool IngredientMatchCertificationFilter(Ingredient ingredient, IngredientFilter filter)
        {
            // Same matching rules as the origin check, applied to Certification.
            return filter.CertificationSelected == Labels.TextFilterDefaultValue || filter.CertificationSelected == ingredient.Certification
                   || filter.CertificationSelected == Labels.TextFilterDefaultNoneValue && string.IsNullOrWhiteSpace(ingredient.Certification);
        }
    }
}
