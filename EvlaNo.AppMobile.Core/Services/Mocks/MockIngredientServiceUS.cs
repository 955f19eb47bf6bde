/*
 * Serves a fixed, hard-coded catalogue of ingredients grouped under five type ids, behind the
 * IIngredientService contract. Most public methods go through GetIngredientsByType, which builds
 * fresh Ingredient objects for one type and, when the user service reports a connection, lets the
 * favorite and blacklist services mark them. Lookup by id, name lists, search and the full list
 * are all assembled by calling that method for types 1 to 5 in turn, so each of them repeats the
 * favorite and blacklist pass once per type it reads. The three collaborating services are
 * resolved from the app's Autofac container in the constructor and shared by every method, so the
 * container must be built before this class is created. GetMyOwnIngredients is the one path that
 * skips the catalogue and reads only from the favorite service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using EvlaNo.AppMobile.Core.Extensions;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Services.Contracts;

namespace EvlaNo.AppMobile.Core.Services.Mocks
{
    /// <summary>
    /// Holds no ingredient state of its own: every call rebuilds its lists, so any flags set on
    /// returned objects last only as long as the caller keeps those objects.
    /// </summary>
    public class MockIngredientServiceUS : IIngredientService
    {
        /// <summary>
        /// Resolved once in the constructor and never reassigned; IsConnected on this service
        /// decides whether returned ingredients get favorite and blacklist marks.
        /// </summary>
        private IUserService _userService;
        /// <summary>
        /// Marks ingredients as favorites and supplies the list that GetMyOwnIngredients returns.
        /// </summary>
        private IFavoriteIngredientService _favoriteIngredientService;
        /// <summary>
        /// Marks blacklisted ingredients in the same pass as the favorites.
        /// </summary>
        private IBlacklistedIngredientService _blacklistedIngredientService;

        public MockIngredientServiceUS()
        {
            // App.Container must already hold registrations for all three services; with Autofac,
            // Resolve throws for a service that was never registered, before the null check below
            // is reached.
            _userService = App.Container.Resolve<IUserService>();

            // A null result stops construction at once, so no instance can exist with a missing
            // collaborator and the methods below never null-check these fields.
            if (_userService == null)
            {
                throw new Exception("MockIngredientService creation error : Mvx.GetSingleton<IUserService>() is null");
            }

            // Same resolve-then-check pattern as the user service; the exception text is the only
            // thing that differs between the three checks.
            _favoriteIngredientService = App.Container.Resolve<IFavoriteIngredientService>();

            if (_favoriteIngredientService == null)
            {
                throw new Exception ("MockIngredientService creation error : Mvx.GetSingleton<IFavoriteIngredientService>() is null");
            }

            // Resolved last, so a failure here still leaves the two earlier services resolved and
            // the object unbuilt.
            _blacklistedIngredientService = App.Container.Resolve<IBlacklistedIngredientService>();

            if (_blacklistedIngredientService == null)
            {
                throw new Exception ("MockIngredientService creation error : Mvx.GetSingleton<IBlacklistedIngredientService>() is null");
            }
        }

        /// <summary>
        /// Any int is accepted: ids 1 to 4 select their own list and every other value, including 0
        /// or negatives, falls through to the type 5 list, so this method never fails on the id.
        /// </summary>
        public async Task<List<Ingredient>> GetIngredientsByType(int ingredientTypeId)
        {
            // The ?? guard ensures a non-null list reaches the update calls and the caller even if
            // the mocked source returned null.
            List<Ingredient> ingredientsList = await GetIngredientsByTypeMocked(ingredientTypeId) ?? new List<Ingredient>();

            // When not connected the list comes back with whatever default flags Ingredient has;
            // favorite and blacklist marks are added only for a connected user.
            if (this._userService.IsConnected)
            {
                // The favorite pass runs before the blacklist pass and both are awaited in order
                // on the same list, so they see and mutate the same objects.
                await _favoriteIngredientService.UpdateRelevantProperty(ingredientsList);
                await _blacklistedIngredientService.UpdateRelevantProperty(ingredientsList);
            }

            return ingredientsList;
        }

        /// <summary>
        /// Builds a new list of new Ingredient objects on every call, so two calls for the same
        /// type never share instances and earlier marks are not carried over.
        /// </summary>
        private async Task<List<Ingredient>> GetIngredientsByTypeMocked(int ingredientTypeId)
        {
            // Awaiting an already completed task keeps the method async without switching threads;
            // the switch below runs synchronously.
            await Task.FromResult(0);
            // Ids are unique across all types, which lets GetIngredientById search type lists one
            // after another and stop at the first match.
            switch (ingredientTypeId)
            {
                // Type 1 holds ids 1 to 6.
                case 1:
                    return new List<Ingredient>() {
                        new Ingredient() { Id = 1, CommercialName = "Hemp oil", TechnicalName = "Hemp oil", Description = "Hemp oil or hempseed oil is obtained by pressing hemp seeds. Cold pressed, unrefined hemp oil is dark to clear light green in color, with a nutty flavour. \nSeveral studies show that the linoleic acid present in hemp oil can slow down the aging process and heal sensitive skin. \n It is a great ingredient for your haircare and skincare products.", TypeId = 1, Source = "https://www.fabellashop.com/wp-content/uploads/2015/03/huile-vegetale-de-chanvre.jpg", Origin = "Brittany", Certification = "Organic"},
                        new Ingredient() { Id = 2, CommercialName = "Cocoa butter", TechnicalName = "Cocoa butter", Description = "Love chocolate? You will rave for the smell of cocoa butter in your products! \nCocoa butter is solid at ambient temperature and thus easy to manipulate \nUse if for cooking... or for rich, nourishing skincare! ", TypeId = 1, Source = "https://www.zenutrients.com.ph/c/111-category_default/cocoa-butter.jpg", Origin = "Reunion island", Certification = "Organic"},
                        new Ingredient() { Id = 3, CommercialName = "Jojoba oil", TechnicalName = "Jojoba oil", Description = "Jojoba is a shrub that grows in dry regions of northern Mexico and the southwestern US. Jojoba oil and wax are produced from the seeds and used in traditional medicine in several countries. Jojoba is then applied directly to the skin for acne, psoriasis, sunburn, and chapped skin. \nIt is a perfect ingredient to help balance oily skins.", TypeId = 1, Source = "https://www.lessentieldejulien.com/wp-content/uploads/2011/11/simmondsia-huile.jpg", Origin = "Argentina", Certification = "Organic"},
                        new Ingredient() { Id = 4, CommercialName = "Sweet almond oil", TechnicalName = "Sweet almond", Description = "Our cosmetic sweet almond oil is 100% pure, organic and cold pressed. It has exceptionnal healing properties for dry or sensitive skin, protective and antioxidant properties, as well as fortifying properties for hair. \nSweet almond oil can be applied directly to hair to restore shine. It can be gently rubbed onto skin to heal and protect. Mix it with rose water to create a two-phase cleanser. Use it in all your cream, lotion and mask recipes.", TypeId = 1, Source = "https://fac.img.pmdstatic.net/fit/http.3A.2F.2Fwww.2Efemmeactuelle.2Efr.2Fvar.2Ffemmeactuelle.2Fstorage.2Fimages.2Fsante.2Fmedecine-douce.2Fhuile-amande-douce-23565.2F13606615-1-fre-FR.2Fhuile-d-amande-douce-ses-5-vertus-sante.2Ejpg/600x450/quality/80/crop-from/center/huile-d-amande-douce-ses-5-vertus-sante.jpeg", Origin = "Spain", Certification = "Organic"},
                        new Ingredient() { Id = 5, CommercialName = "Argan oil", TechnicalName = "Argan oil", Description = "Argan oil is a plant oil produced from the kernels of the argan tree that is endemic to Morocco. In Morocco, argan oil has been used for cosmetic purposes for centuries. \nWith its excellent protective properties, it is a miracle product for sensitive skin and dry hair. ", TypeId = 1, Source = "http://cdn3-doctissimo.ladmedia.fr/var/doctissimo/storage/images/media/images/huile-d-argan2/2024234-1-fre-FR/Huile-d-argan.jpg", Origin = "Morocco", Certification = "Organic"},
                        new Ingredient() { Id = 6, CommercialName = "Sesame oil", TechnicalName = "Sesame oil", Description = "Sesame oil is great for sensitive skin. It contains high levels of natural antioxidants called sesamol, sesamolin and sesamin oils. Sesamin is a lignin with anti-inflammatory properties, and contains vitamin E, which helps keep your skin strong and supple. ", TypeId = 1, Source = "ing_sesameoil.png", Origin = "Mali", Certification = "Organic"}
                    };
                // Type 2 holds ids 7 to 12.
                case 2:
                    return new List<Ingredient>() {
                        new Ingredient() { Id = 7, CommercialName = "Witch hazel", TechnicalName = "Hamamelis water", Description = "Witch hazel is a shrub with fragrant yellow flowers which is widely grown as an ornamental. American species flower in autumn and Asian species in winter. Its fresh scent is green and natural.", TypeId = 2, Source = "ing_hamamelis.jpg", Origin = "France", Certification = "Organic"},
                        new Ingredient() { Id = 8, CommercialName = "Cornflower", TechnicalName = "Cornflower Water", Description = "Cornflower is an excellent decongestant and is great for beautiful eyes - if you enjoy its scent! ", TypeId = 2, Source = "ing_bleuet.jpg", Origin = "France", Certification = "Organic"},
                        new Ingredient() { Id = 9, CommercialName = "Orange blossom", TechnicalName = "Orange blossom water", Description = "The sweet and yummy smell of orange blossom is super comforting! How do you like it? ", TypeId = 2, Source = "ing_oranger.jpg", Origin = "Maghreb", Certification = "Organic"},
                        new Ingredient() { Id = 10, CommercialName = "Lavander", TechnicalName = "Lavender water", Description = "Lavender is the typical flower from Provence in southern France. ", TypeId = 2, Source = "ing_lavande.jpg", Origin = "Provence", Certification = "Organic"},
                        new Ingredient() { Id = 11, CommercialName = "Peppermint", TechnicalName = "Peppermint water", Description = "This water is made by running water vapor through peppermint leaves, collecting all the fresh aromas. This water is perfect for toothpaste, refreshing shampoos and shower gels, fresh scrubs.", TypeId = 2, Source = "ing_menthe.jpg", Origin = "France", Certification = "Organic"},
                        new Ingredient() { Id = 12, CommercialName = "Rose", TechnicalName = "Rose water", Description = "Rose water is produced by distillation of rose petals. It has been used in cosmetic products for centuries. We sourced our water from the world-renowned Rose Valley in Bulgaria. Rose water is an essential ingredient for its delicate scent and soothing properties. It can be used alone as a cleanser, a toner, or sprayed as a refreshing mist. It can be added in face creams and masks. ", TypeId = 2, Source = "ing_damask_rose.jpg", Origin = "Bulgarie", Certification = "Organic"}
                    };
                // Type 3 holds ids 13 to 18; two of them have an empty Certification rather than a
                // value.
                case 3:
                    return new List<Ingredient>() {
                        new Ingredient() { Id = 13, CommercialName = "Hyaluronic acid", TechnicalName = "Active 1", Description = "This hydration agent acts as a sponge to retain water at the surface of your skin and prevent moisture from escaping;", TypeId = 3, Source = "ing_acide_hyaluronique.jpg", Origin = "France", Certification = "Organic"},
                        new Ingredient() { Id = 14, CommercialName = "Propolis", TechnicalName = "Active 2", Description = "Bees produce this natural antibacterial agent. ", TypeId = 3, Source = "ing_propolis.jpg", Origin = "France", Certification = "Organic"},
                        new Ingredient() { Id = 15, CommercialName = "Aloe Vera", TechnicalName = "Active 3", Description = "The gel extracted from the leaves of aloe vera has long been used in traditional herbal medicine in many countries. It is known for its moisturising and calming properties.Aloe vera can be applied directly onto skin to maintain hydration. Mix it with a drop of sweet almond oil in the palm of your hand to create an instant face cream. Use it as a hydrating ingredient in all your EvlaNo recipes.", TypeId = 3, Source = "ing_aloe.jpg", Origin = "Mexique", Certification = "Organic"},
                        new Ingredient() { Id = 16, CommercialName = "Green clay", TechnicalName = "Active 4", Description = "We selected the finest clay from the mountains of Auvergne in France. It is carefully extracted with its natural green color, and thoroughly analysed to ensure the absence of any contaminants.", TypeId = 3, Source = "ing_argile_verte.jpg", Origin = "France", Certification = ""},
                        new Ingredient() { Id = 17, CommercialName = "Pink clay", TechnicalName = "Active 5", Description = "We selected the finest clay from the mountains of Auvergne in France. This pink clay has been carefully blended to achieve its color. Rich in minerals and trace elements, it has excellent purifying properties. Pink clay can be used as loose powder to brighten complexion, or as blush.Blended with water and other cosmetic ingredients, it makes purifying masks suitable for all skin types.", TypeId = 3, Source = "ing_argile_rose.jpg", Origin = "France", Certification = ""},
                        new Ingredient() { Id = 18, CommercialName = "Apricot kernel powder", TechnicalName = "Active 6", Description = "This natural powder is created by crushing very finely and seeving apricot kernel. A yummy way to recycle! ", TypeId = 3, Source = "ing_abricot.jpg", Origin = "France", Certification = "Organic"}
                    };
                // Type 4 holds ids 19, 21, 22 and 23 only, so looking up id 20 or 24 through
                // GetIngredientById ends in its exception.
                case 4:
                    return new List<Ingredient>() {
                        new Ingredient() { Id = 19, CommercialName = "Emulsifier", TechnicalName = "texturizing agent 1", Description = "Lorem ipsum dolor sit amet, consectetur adipiscing elit. Ut venenatis rutrum erat in tempus. Sed mattis, urna ac ullamcorper congue, magna mauris efficitur orci, maximus condimentum sapien augue a arcu. Praesent consequat quam id justo aliquet, at viverra purus euismod. Nunc finibus tempor risus blandit consectetur. Vivamus ut commodo nisl, semper blandit eros. In enim augue, dapibus a eros vitae, tincidunt egestas nisl. Duis id velit elementum, ullamcorper lorem vitae, tincidunt est. Sed nec vestibulum tortor, ut suscipit nisi. Morbi semper vel massa et malesuada. Morbi sed malesuada diam. ", TypeId = 4, Source = "ing_emulsifiant.jpg", Origin = "France", Certification = ""},
                        new Ingredient() { Id = 21, CommercialName = "Gelling agent", TechnicalName = "texturizing agent 3", Description = "Lorem ipsum dolor sit amet, consectetur adipiscing elit. Ut venenatis rutrum erat in tempus. Sed mattis, urna ac ullamcorper congue, magna mauris efficitur orci, maximus condimentum sapien augue a arcu. Praesent consequat quam id justo aliquet, at viverra purus euismod. Nunc finibus tempor risus blandit consectetur. Vivamus ut commodo nisl, semper blandit eros. In enim augue, dapibus a eros vitae, tincidunt egestas nisl. Duis id velit elementum, ullamcorper lorem vitae, tincidunt est. Sed nec vestibulum tortor, ut suscipit nisi. Morbi semper vel massa et malesuada. Morbi sed malesuada diam. ", TypeId = 4, Source = "ing_epaississant.jpg", Origin = "Asie", Certification = "Cosmos"},
                        new Ingredient() { Id = 22, CommercialName = "Soft surfactant", TechnicalName = "texturizing agent 4", Description = "Lorem ipsum dolor sit amet, consectetur adipiscing elit. Ut venenatis rutrum erat in tempus. Sed mattis, urna ac ullamcorper congue, magna mauris efficitur orci, maximus condimentum sapien augue a arcu. Praesent consequat quam id justo aliquet, at viverra purus euismod. Nunc finibus tempor risus blandit consectetur. Vivamus ut commodo nisl, semper blandit eros. In enim augue, dapibus a eros vitae, tincidunt egestas nisl. Duis id velit elementum, ullamcorper lorem vitae, tincidunt est. Sed nec vestibulum tortor, ut suscipit nisi. Morbi semper vel massa et malesuada. Morbi sed malesuada diam. ", TypeId = 4, Source = "ing_mousse.jpg", Origin = "France", Certification = "Cosmos"},
                        new Ingredient() { Id = 23, CommercialName = "Glycerine", TechnicalName = "texturizing agent 5", Description = "Lorem ipsum dolor sit amet, consectetur adipiscing elit. Ut venenatis rutrum erat in tempus. Sed mattis, urna ac ullamcorper congue, magna mauris efficitur orci, maximus condimentum sapien augue a arcu. Praesent consequat quam id justo aliquet, at viverra purus euismod. Nunc finibus tempor risus blandit consectetur. Vivamus ut commodo nisl, semper blandit eros. In enim augue, dapibus a eros vitae, tincidunt egestas nisl. Duis id velit elementum, ullamcorper lorem vitae, tincidunt est. Sed nec vestibulum tortor, ut suscipit nisi. Morbi semper vel massa et malesuada. Morbi sed malesuada diam. ", TypeId = 4, Source = "ing_glycerine.jpg", Origin = "France", Certification = "Organic"}
                    };
                // Case 5 shares the default branch, so an unknown type id such as 9 returns these
                // type 5 powders (ids 25 to 30) with TypeId 5, not an empty list.
                case 5:
                default:
                    return new List<Ingredient>() {
                        new Ingredient() { Id = 25, CommercialName = "Golden mica", TechnicalName = "Powder 1", Description = "Lorem ipsum dolor sit amet, consectetur adipiscing elit. Ut venenatis rutrum erat in tempus. Sed mattis, urna ac ullamcorper congue, magna mauris efficitur orci, maximus condimentum sapien augue a arcu. Praesent consequat quam id justo aliquet, at viverra purus euismod. Nunc finibus tempor risus blandit consectetur. Vivamus ut commodo nisl, semper blandit eros. In enim augue, dapibus a eros vitae, tincidunt egestas nisl. Duis id velit elementum, ullamcorper lorem vitae, tincidunt est. Sed nec vestibulum tortor, ut suscipit nisi. Morbi semper vel massa et malesuada. Morbi sed malesuada diam. ", TypeId = 5, Source = "ing_mica_dore.jpg", Origin = "France", Certification = ""},
                        new Ingredient() { Id = 26, CommercialName = "Yellow oxide", TechnicalName = "Powder 2", Description = "Lorem ipsum dolor sit amet, consectetur adipiscing elit. Ut venenatis rutrum erat in tempus. Sed mattis, urna ac ullamcorper congue, magna mauris efficitur orci, maximus condimentum sapien augue a arcu. Praesent consequat quam id justo aliquet, at viverra purus euismod. Nunc finibus tempor risus blandit consectetur. Vivamus ut commodo nisl, semper blandit eros. In enim augue, dapibus a eros vitae, tincidunt egestas nisl. Duis id velit elementum, ullamcorper lorem vitae, tincidunt est. Sed nec vestibulum tortor, ut suscipit nisi. Morbi semper vel massa et malesuada. Morbi sed malesuada diam. ", TypeId = 5, Source = "ing_jaune.jpg", Origin = "France", Certification = ""},
                        new Ingredient() { Id = 27, CommercialName = "Red oxide", TechnicalName = "Powder 3", Description = "Lorem ipsum dolor sit amet, consectetur adipiscing elit. Ut venenatis rutrum erat in tempus. Sed mattis, urna ac ullamcorper congue, magna mauris efficitur orci, maximus condimentum sapien augue a arcu. Praesent consequat quam id justo aliquet, at viverra purus euismod. Nunc finibus tempor risus blandit consectetur. Vivamus ut commodo nisl, semper blandit eros. In enim augue, dapibus a eros vitae, tincidunt egestas nisl. Duis id velit elementum, ullamcorper lorem vitae, tincidunt est. Sed nec vestibulum tortor, ut suscipit nisi. Morbi semper vel massa et malesuada. Morbi sed malesuada diam. ", TypeId = 5, Source = "ing_rouge.jpg", Origin = "France", Certification = ""},
                        new Ingredient() { Id = 28, CommercialName = "Black oxide", TechnicalName = "Powder 4", Description = "Lorem ipsum dolor sit amet, consectetur adipiscing elit. Ut venenatis rutrum erat in tempus. Sed mattis, urna ac ullamcorper congue, magna mauris efficitur orci, maximus condimentum sapien augue a arcu. Praesent consequat quam id justo aliquet, at viverra purus euismod. Nunc finibus tempor risus blandit consectetur. Vivamus ut commodo nisl, semper blandit eros. In enim augue, dapibus a eros vitae, tincidunt egestas nisl. Duis id velit elementum, ullamcorper lorem vitae, tincidunt est. Sed nec vestibulum tortor, ut suscipit nisi. Morbi semper vel massa et malesuada. Morbi sed malesuada diam. ", TypeId = 5, Source = "ing_noir.jpg", Origin = "France", Certification = ""},
                        new Ingredient() { Id = 29, CommercialName = "Pink mica", TechnicalName = "Powder 5", Description = "Lorem ipsum dolor sit amet, consectetur adipiscing elit. Ut venenatis rutrum erat in tempus. Sed mattis, urna ac ullamcorper congue, magna mauris efficitur orci, maximus condimentum sapien augue a arcu. Praesent consequat quam id justo aliquet, at viverra purus euismod. Nunc finibus tempor risus blandit consectetur. Vivamus ut commodo nisl, semper blandit eros. In enim augue, dapibus a eros vitae, tincidunt egestas nisl. Duis id velit elementum, ullamcorper lorem vitae, tincidunt est. Sed nec vestibulum tortor, ut suscipit nisi. Morbi semper vel massa et malesuada. Morbi sed malesuada diam. ", TypeId = 5, Source = "ing_default.png", Origin = "France", Certification = ""},
                        new Ingredient() { Id = 30, CommercialName = "Blue oxide", TechnicalName = "Powder 6", Description = "Lorem ipsum dolor sit amet, consectetur adipiscing elit. Ut venenatis rutrum erat in tempus. Sed mattis, urna ac ullamcorper congue, magna mauris efficitur orci, maximus condimentum sapien augue a arcu. Praesent consequat quam id justo aliquet, at viverra purus euismod. Nunc finibus tempor risus blandit consectetur. Vivamus ut commodo nisl, semper blandit eros. In enim augue, dapibus a eros vitae, tincidunt egestas nisl. Duis id velit elementum, ullamcorper lorem vitae, tincidunt est. Sed nec vestibulum tortor, ut suscipit nisi. Morbi semper vel massa et malesuada. Morbi sed malesuada diam. ", TypeId = 5, Source = "ing_bleu.jpg", Origin = "France", Certification = ""}
                    };
            }
        }

        /// <summary>
        /// Scans types in order and returns the first match; for id 14 it reads type 1 (ids 1 to
        /// 6), type 2 (7 to 12), then finds it in type 3, so three lists are built and, when
        /// connected, three favorite and blacklist passes run.
        /// </summary>
        public async Task<Ingredient> GetIngredientById(int ingredientId)
        {
            // Only these five type ids are searched; they are the ones whose lists hold distinct
            // ingredients, since any other id would just repeat type 5.
            List<int> ingredientTypes = new List<int> { 1, 2, 3, 4, 5 };

            // Each iteration awaits GetIngredientsByType rather than the mocked source, so the
            // returned ingredient already carries favorite and blacklist marks for a connected
            // user.
            foreach (int ingredientTypeId in ingredientTypes)
            {
                List<Ingredient> ingredients = await GetIngredientsByType(ingredientTypeId);

                foreach (Ingredient ingredient in ingredients)
                {
                    // The null test guards entries of the list; the first ingredient whose Id
                    // matches wins.
                    if (ingredient != null && ingredient.Id == ingredientId)
                    {
                        return ingredient;
                    }
                }
            }

            // An unknown id ends in an exception rather than a null result, so callers get a
            // non-null ingredient or a failure.
            throw new Exception("Ingredient with id " + ingredientId + " can not be found.");
        }

        /// <summary>
        /// Returns the CommercialName of the matched ingredient; for id 2 that is "Cocoa butter".
        /// </summary>
        public async Task<string> GetIngredientNameById(int ingredientId)
        {
            // An unknown id makes GetIngredientById throw, and the exception passes through this
            // method unchanged rather than turning into the empty string below.
            Ingredient ingredient = await GetIngredientById(ingredientId);

            if (ingredient != null)
            {
                return ingredient.CommercialName;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Output follows catalogue order, not the order of ingredientIds, and unknown ids are
        /// simply skipped; for ids [14, 2] the result is ["Cocoa butter", "Propolis"], and [2, 2]
        /// gives one name.
        /// </summary>
        public async Task<List<string>> GetIngredientNamesByIds(List<int> ingredientIds)
        {
            // Builds all five type lists, with their favorite and blacklist passes, even when only
            // one name is asked for.
            List<Ingredient> ingredients = await GetAllIngredients();

            // A null or empty id list, or an empty catalogue, yields a new empty list instead of
            // null; the ?. operators make a null list compare as not greater than zero.
            if((ingredientIds?.Count > 0) && (ingredients?.Count > 0))
            {
                // Contains is a linear scan of ingredientIds for each catalogue entry, which is
                // cheap at this catalogue size of 28 items.
                return ingredients.Where(x => ingredientIds.Contains(x.Id)).Select(ing => ing.CommercialName).ToList();
            }

            return new List<string>();
        }

        /// <summary>
        /// Matching is by CommercialName only; TechnicalName and Description are not searched.
        /// </summary>
        public async Task<List<Ingredient>> SearchIngredients(string searchText)
        {
            List<Ingredient> allIngredients = await GetAllIngredients();

            // Null, empty or whitespace-only text returns the whole catalogue sorted by
            // CommercialName; this path does not filter out null entries the way the search path
            // does.
            if (string.IsNullOrWhiteSpace(searchText))
                return allIngredients.OrderBy(m => m.CommercialName).ToList();

            // The search text and each name below pass through the same RemoveDiacriticsAndCase
            // extension, so both sides are compared in the same normalized form.
            searchText = searchText.RemoveDiacriticsAndCase();
            // A substring match on the normalized name, then sorted by the original CommercialName
            // with the default string comparer; for instance, "oil" keeps the oils whose names
            // contain it and returns them alphabetically from "Argan oil".
            return allIngredients.Where(x => x != null && x.CommercialName != null && x.CommercialName.RemoveDiacriticsAndCase().Contains(searchText)).ToList().OrderBy(m => m.CommercialName).ToList();
        }

        /// <summary>
        /// Concatenates types 1 to 5 in that order, giving ids 1 to 30 minus 20 and 24, and 28
        /// items in all.
        /// </summary>
        public async Task<List<Ingredient>> GetAllIngredients()
        {
            List<Ingredient> allIngredients = new List<Ingredient>();

            // Each await finishes before the next starts, so the five type lists and their
            // favorite and blacklist passes run one after another, not in parallel.
            allIngredients.AddRange(await GetIngredientsByType(1));
            allIngredients.AddRange(await GetIngredientsByType(2));
            allIngredients.AddRange(await GetIngredientsByType(3));
            allIngredients.AddRange(await GetIngredientsByType(4));
            allIngredients.AddRange(await GetIngredientsByType(5));

            return allIngredients;
        }

        /// <summary>
        /// Unlike the other methods this reads nothing from the catalogue; it returns whatever the
        /// favorite service reports, whether or not the user service is connected.
        /// </summary>
        public async  Task<List<Ingredient>> GetMyOwnIngredients()
        {

            List<Ingredient> myOwnIngredients = new List<Ingredient>();
            // Copying into a new list gives the caller a list it can change without touching the
            // favorite service's collection; List.AddRange throws if GetRelevantsItems returns
            // null.
            myOwnIngredients.AddRange(await _favoriteIngredientService.GetRelevantsItems());

            return myOwnIngredients;
        }
    }
}
