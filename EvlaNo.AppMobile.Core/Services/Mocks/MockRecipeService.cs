/*
 * Serves an in-memory recipe catalogue behind IRecipeService. A private switch builds fresh Recipe
 * objects for type ids 1 to 4 and returns null for any other id. The public GetRecipesByType wraps
 * that switch and turns null into an empty list. Only while the user service reports a connected
 * user, it also lets the favorite service update the built-in recipes and puts the user's custom
 * recipes for that type in front of them. GetAllRecipes concatenates types 1 to 6 through that
 * wrapper, and SearchRecipes filters and sorts that merged list by name. GetMyOwnRecipes joins
 * custom recipes with the favorite service's relevant items, and all three collaborating services
 * are resolved once in the constructor and shared by every call.
 */
using System.Linq;
using EvlaNo.AppMobile.Core.Extensions;
using EvlaNo.AppMobile.Core.Models;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Collections.Generic;
using Autofac;
using EvlaNo.AppMobile.Core.Services.Contracts;
using System.Collections.ObjectModel;

namespace EvlaNo.AppMobile.Core.Services.Mocks
{
    /// <summary>
    /// Implements IRecipeService with built-in data written directly in this class. The only
    /// outside state it reads comes from the three services held in its fields, so the same call
    /// can give different results as login state, favorites or custom recipes change between calls.
    /// </summary>
    public class MockRecipeService : IRecipeService
    {
        /// <summary>
        /// Only its IsConnected property is read. That flag gates both the favorite update and the
        /// custom recipes inside GetRecipesByType; GetMyOwnRecipes does not consult it at all.
        /// </summary>
        IUserService _userService;
        /// <summary>
        /// Queried with a type id by GetRecipesByType, so each type gets its own custom recipes,
        /// and without a type id by GetMyOwnRecipes.
        /// </summary>
        ICustomRecipeService _customRecipeService;
        /// <summary>
        /// Used in two ways: to update the built-in recipes of one type through
        /// UpdateRelevantProperty, and to supply the relevant items that GetMyOwnRecipes appends
        /// after the custom recipes.
        /// </summary>
        IFavoriteRecipeService _favoriteRecipeService;


        #region Constructor
        /// <summary>
        /// Resolves the three services from App.Container in a fixed order: user, custom, then
        /// favorite. The container therefore has to be built with all three registered before this
        /// class is created. A null result stops construction with a plain Exception whose message
        /// names the missing service, so no instance with a null field is ever handed out.
        /// </summary>
        public MockRecipeService()
        {
            // The resolved instance is stored for the lifetime of this object, so a later change
            // of registration in the container does not reach an existing MockRecipeService.
            _userService = App.Container.Resolve<IUserService>();
            if (_userService == null)
            {
                // Thrown before the other two services are resolved, so a missing user service
                // stops construction at the first step.
                throw new Exception("MockRecipeService creation error : Mvx.GetSingleton<IUserService>() is null");
            }

            // Reached only after the user service resolved and passed its null check.
            _customRecipeService = App.Container.Resolve<ICustomRecipeService>();
            if (_customRecipeService == null)
            {
                throw new Exception("MockRecipeService creation error : Mvx.GetSingleton<ICustomRecipeService>() is null");
            }

            // The last resolution. Once its check passes, all three fields are set, and nothing
            // else in this class assigns them again.
            _favoriteRecipeService = App.Container.Resolve<IFavoriteRecipeService>();
            if (_favoriteRecipeService == null)
            {
                throw new Exception("MockRecipeService GetRecipesByType error : Mvx.GetSingleton<IFavoriteRecipeService>() is null");
            }
        }
        #endregion

        #region IRecipeService

        /// <summary>
        /// Returns the built-in recipes for one type, optionally led by the user's custom recipes
        /// of that type. Example: for type 1 the switch yields 7 recipes. If the user is connected,
        /// withCustoms is true and 2 custom recipes come back, the result has 9 entries with the
        /// customs at indexes 0 and 1 and the built-ins from index 2. When the user is not
        /// connected, withCustoms has no effect and only the 7 built-ins are returned. Ids outside
        /// 1 to 4 start from an empty list, so they can still return custom recipes.
        /// </summary>
        public async Task<List<Recipe>> GetRecipesByType(int recipeTypeId, bool withCustoms)
        {
            //Add default BM+ recipes
            var recipesList = (await GetRecipesByType(recipeTypeId)) ?? new List<Recipe>();

            //Add customs user's recipes
            if (_userService.IsConnected)
            {
                // Runs before the custom recipes are inserted, so only the built-in recipes are
                // passed to the favorite service. Whatever it changes lands on Recipe objects
                // created by this very call.
                await _favoriteRecipeService.UpdateRelevantProperty(recipesList);

                //Add user's recipe
                if (withCustoms)
                {
                    // A null result from the custom service is treated the same as no custom
                    // recipes.
                    var customRecipesList = (await _customRecipeService.GetCustomRecipes(recipeTypeId)) ?? new List<Recipe>();
                    // Skips InsertRange when there is nothing to add; the resulting list would be
                    // the same either way.
                    if (customRecipesList.Count > 0)
                    {
                        // Inserting at index 0 keeps the custom recipes in the order the service
                        // returned them and shifts every built-in recipe behind them.
                        recipesList.InsertRange(0, customRecipesList);
                    }
                }
            }

            // The list comes from a new allocation on every call, either from the switch or from
            // the empty-list fallback. Callers may therefore sort or modify it without affecting
            // later calls.
            return recipesList;
        }


        /// <summary>
        /// Builds the built-in catalogue for one type id. Each case creates a new list of new
        /// Recipe objects on every call, and any other id, including 0 and negative values, leaves
        /// the switch and returns null. Because it takes a single int, only calls with one argument
        /// pick this overload over the public two-argument one.
        /// </summary>
        async Task<List<Recipe>> GetRecipesByType(int recipeTypeId)
        {
            // Completes immediately, so all the work below runs synchronously and callers receive
            // an already finished task.
            await Task.FromResult(0);

            // Recipe Ids are distinct across all four cases: 1 to 7 in case 1, 8 and 10 to 13 in
            // case 2, 14 to 19 in case 3, and 26 to 28 in case 4. As a result, GetAllRecipes never
            // merges two built-in recipes that share an Id.
            switch (recipeTypeId)
            {
                // ----------------------- Type 1 : SOIN ----------------------------------------
                case 1:
                    {
                        // Seven recipes with Ids 1 to 7 are added in the order listed. Ingredient
                        // entries throughout the switch come in three forms:
                        // RecipeIngredientImposed carrying an IngredientId,
                        // RecipeIngredientChoiceByType carrying a TypeId, and
                        // RecipeIngredientExternal carrying a free-text IngredientName. Each is
                        // wrapped in a RecipeIngredientQuantity together with its Quantity and
                        // Unit string.
                        var recipeList = new List<Recipe>();
                        #region Lait démaquillant
                        // Sets ConservationDaySpan to 30. Only this recipe and Id 4 set that
                        // property anywhere in the switch, so every other recipe keeps the Recipe
                        // default. Its six ingredient entries match Id 14 entry for entry, with
                        // the same DefaultQuantity of 200 mL. They are still separate literals, so
                        // editing one recipe does not change the other. It has six steps and
                        // Expert difficulty.
                        recipeList.Add(new Recipe()
                        {
                            Id = 1,
                            Name = "Lait démaquillant",
                            Content = "Le but du lait démaquillant est de dissoudre le maquillage et les impuretés déposées sur la peau, et qui sont majoritairement liposolubles (= se dissolvent dans l’huile). Cela permet de les éliminer ensuite à l’aide d’un coton ou d’un tissu doux. Bien faire plusieurs passages pour être sûre de bien tout enlever et ne pas seulement étaler. Avec ce lait, le nettoyage est très doux et laisse la peau souple, car le film hydrolipidique n’est pas attaqué. L’huile va venir nourrir la peau, et l’eau florale apporte ses vertus calmantes ou astringentes (resserre les pores). ",
                            TypeId = 1,
                            Source = "https://www.soindesoi.fr/411-thickbox_default/lait-demaquillant-bio.jpg",
                            PreparationTime = 20,
                            ConservationDaySpan = 30,
                            Ingredients = new ObservableCollection<RecipeIngredientQuantity>
                            {
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientImposed { IngredientId = 19 } , Quantity = 5 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientChoiceByType { TypeId = 1 } , Quantity = 70 , Unit = "mL"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Eau minérale" }, Quantity = 80 , Unit = "mL"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Conservateur" }, Quantity = 20 , Unit = " gouttes"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientChoiceByType { TypeId = 2 } , Quantity = 40 , Unit = "mL"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientImposed { IngredientId = 21 } , Quantity = 1 , Unit = "g"},
                            },

                            DefaultQuantity = 200,
                            DefaultUnit = "mL",
                            Steps = new ObservableCollection<RecipeStep>
                            {
                                new RecipeStep { StepNumber = 1, Description = "Verser l'huile dans le pot en verre" },
                                new RecipeStep { StepNumber = 2, Description = "Ajouter la cire émulsifiante" },
                                new RecipeStep { StepNumber = 3, Description = "Introduire l'eau dans le réservoir arrière." },
                                new RecipeStep { StepNumber = 4, Description = "Lancer la préparation par EvlaNo" },
                                new RecipeStep { StepNumber = 5, Description = "Ajouter le conservateur" },
                                new RecipeStep { StepNumber = 6, Description = "Ajouter l'épaississant" },
                            },
                            Difficulty = RecipeDifficulty.Expert,
                        });

                        #endregion
                        #region Crême visage légère

                        // The six numeric quantities 5 + 10 + 20 + 56 + 5 + 4 add up to 100, the
                        // DefaultQuantity, even though the entries mix g and mL. Its steps run
                        // from 1 to 7 in collection order, as StepNumber does in every recipe
                        // here, so the list order and the numbering agree.
                        recipeList.Add(new Recipe()
                        {
                            Id = 2,
                            Name = "Crême visage légère",
                            Content = "Une crème légère qui vient protéger la peau sans l'asphyxier ni l'alourdir, pour une journée toute en souplesse!",
                            TypeId = 1,
                            Source = "https://i.pinimg.com/736x/67/8c/7c/678c7cb8864b46f1b7a420db15f9320e--diy-creme-visage-marseille.jpg",
                            PreparationTime = 15,
                            Ingredients = new ObservableCollection<RecipeIngredientQuantity>
                            {
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientImposed {IngredientId = 19} , Quantity = 5 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientChoiceByType {TypeId = 1} , Quantity = 10 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientChoiceByType {TypeId = 2} , Quantity = 20 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Eau minérale" }, Quantity = 56 , Unit = "mL"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientImposed { IngredientId = 23 } , Quantity = 5 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Conservateur" }, Quantity = 4 , Unit = " g"},
                                },
                            DefaultQuantity = 100,
                            DefaultUnit = "mL",
                            Steps = new ObservableCollection<RecipeStep>
                            {
                                new RecipeStep { StepNumber = 1, Description = "Verser l'huile dans le pot en verre" },
                                new RecipeStep { StepNumber = 2, Description = "Ajouter la cire émulsifiante" },
                                new RecipeStep { StepNumber = 3, Description = "Ajouter l'eau florale." },
                                new RecipeStep { StepNumber = 4, Description = "Introduire l'eau dans le réservoir arrière." },
                                new RecipeStep { StepNumber = 5, Description = "Lancer la préparation par EvlaNo!" },
                                new RecipeStep { StepNumber = 6, Description = "Ajouter le conservateur" },
                                new RecipeStep { StepNumber = 7, Description = "Ajouter la glycérine" },
                            },
                            Difficulty = RecipeDifficulty.Moyen,
                        });
                        #endregion
                        #region Tonique
                                                
                        // Step 3 is the only RecipeApplianceStep in the whole switch. It sits in
                        // Steps beside plain RecipeStep items because the collection is typed as
                        // ObservableCollection<RecipeStep>. The quantities 4 + 44 + 2 sum to 50,
                        // equal to the DefaultQuantity. With PreparationTime 5 and four steps, it
                        // is one of the shortest recipes listed.
                        recipeList.Add(new Recipe()
                        {
                            Id = 3,
                            Name = "Tonique",
                            Content = "Une eau fraîche et raffermissante pour compléter votre toilette et laisser une beau retendue, lumineuse, sublimée. ",
                            TypeId = 1,
                            Source = "https://nourishingjoy.com/wp-content/uploads/2011/11/toner-and-roses-600.jpg",
                            PreparationTime = 5,
                            Ingredients = new ObservableCollection<RecipeIngredientQuantity>
                            {
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientImposed {IngredientId = 22} , Quantity = 4 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientChoiceByType {TypeId = 2} , Quantity = 44 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Conservateur" }, Quantity = 2 , Unit = " g"},
                                },
                            DefaultQuantity = 50,
                            DefaultUnit = "mL",
                            Steps = new ObservableCollection<RecipeStep>
                            {
                                new RecipeStep { StepNumber = 1, Description = "Verser l'eau dans le pot en verre" },
                                new RecipeStep { StepNumber = 2, Description = "Ajouter la mousse douceur." },
                                new RecipeApplianceStep { StepNumber = 3, Description = "Agiter doucement." },
                                new RecipeStep { StepNumber = 4, Description = "Ajouter le conservateur" },
                            },
                            Difficulty = RecipeDifficulty.Facile,
                        });
                        #endregion
                        #region Crême visage riche

                        // ConservationDaySpan is 120, the only value besides Id 1's 30. Its
                        // ingredient kinds follow the same order as Id 2 with different amounts: 8
                        // + 30 + 20 + 33 + 5 + 4 = 100, equal to the DefaultQuantity. Like Id 2 it
                        // has seven steps, and their wording matches Id 2's except that step 5 has
                        // no exclamation mark.
                        recipeList.Add(new Recipe()
                        {
                            Id = 4,
                            Name = "Crême visage riche",
                            Content = "Avec cette recette plus riche, on veut profiter de la nuit pour ressourcer votre peau et l'aider à se régénérer. Pour les peaux sèches, elle convient également le jour! ",
                            TypeId = 1,
                            Source = "http://www.aroma-zone.com/aroma/images/fiche-technique/hv/creme_nuit_peauxmixtessensibles_bourrachenoisette_opt40.jpg",
                            PreparationTime = 14,
                            ConservationDaySpan = 120,
                            Ingredients = new ObservableCollection<RecipeIngredientQuantity>
                            {
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientImposed {IngredientId = 19} , Quantity = 8 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientChoiceByType {TypeId = 1} , Quantity = 30 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientChoiceByType {TypeId = 2} , Quantity = 20 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Eau minérale" }, Quantity = 33 , Unit = "mL"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientImposed { IngredientId = 23 } , Quantity = 5 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Conservateur" }, Quantity = 4 , Unit = " g"},
                                },
                            DefaultQuantity = 100,
                            DefaultUnit = "mL",
                            Steps = new ObservableCollection<RecipeStep>
                            {
                                new RecipeStep { StepNumber = 1, Description = "Verser l'huile dans le pot en verre" },
                                new RecipeStep { StepNumber = 2, Description = "Ajouter la cire émulsifiante" },
                                new RecipeStep { StepNumber = 3, Description = "Ajouter l'eau florale." },
                                new RecipeStep { StepNumber = 4, Description = "Introduire l'eau dans le réservoir arrière." },
                                new RecipeStep { StepNumber = 5, Description = "Lancer la préparation par EvlaNo" },
                                new RecipeStep { StepNumber = 6, Description = "Ajouter le conservateur" },
                                new RecipeStep { StepNumber = 7, Description = "Ajouter la glycérine." },
                            },
                            Difficulty = RecipeDifficulty.Expert,
                        });
                        #endregion
                        #region Masque à l'argile
                        
                        // The quantities 4 + 1.5 + 2 + 2 + 0.5 sum to 10, matching the
                        // DefaultQuantity of 10 g. Fractional literals such as 1.5 mean Quantity
                        // must accept a double value. The external entry here uses the name
                        // Preservative, whereas the other recipes in this case use Conservateur.
                        recipeList.Add(new Recipe()
                        {
                            Id = 5,
                            Name = "Masque à l'argile",
                            Content = "Ce masque purifiant est adapté pour tous les types de peau. Riche en minéraux et oligo-éléments, il nettoiera votre peau des toutes les impuretés liées à la pollution, et laissera votre peau rayonnante ",
                            TypeId = 1,
                            Source = "https://www.odilis.fr/wp-content/uploads/2018/04/masque-visage-maison-sucre-roux-soin-visage-sans-produit-chimique.jpg",
                            PreparationTime = 10,
                            Ingredients = new ObservableCollection<RecipeIngredientQuantity>
                            {
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientImposed {IngredientId = 17} , Quantity = 4 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientChoiceByType {TypeId = 1} , Quantity = 1.5 , Unit = "mL"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientChoiceByType {TypeId = 2} , Quantity = 2 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientImposed { IngredientId = 23 } , Quantity = 2 , Unit = " g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Preservative" }, Quantity = 0.5 , Unit = "g"},
                                },
                            DefaultQuantity = 10,
                            DefaultUnit = "g",
                            Steps = new ObservableCollection<RecipeStep>
                            {
                                new RecipeStep { StepNumber = 1, Description = "Verser l'eau dans le pot." },
                                new RecipeStep { StepNumber = 2, Description = "Ajouter la glycérine et l'huile." },
                                new RecipeStep { StepNumber = 3, Description = "Ajouter l'argile." },
                                new RecipeStep { StepNumber = 4, Description = "Mélanger tous les ingrédients lentement" },
                                new RecipeStep { StepNumber = 5, Description = "Ajouter le conservateur" },
                            },
                            Difficulty = RecipeDifficulty.Facile,
                        });
                        #endregion
                        #region Gommage
                        
                        // The only recipe in case 1 with no RecipeIngredientChoiceByType entry.
                        // Its five ingredients are two imposed ids, 21 and 18, and three external
                        // names. It has six steps and Moyen difficulty.
                        recipeList.Add(new Recipe()
                        {
                            Id = 6,
                            Name = "Gommage",
                            Content = "Le gommage permet de désincruster les pores et nettoyer en profondeur. Toutefois il est une agression pour le visage – ne pas répéter plus d’une fois toutes les 2 semaines pour les peaux fragiles ou sensibles. Ici, nous allons réaliser un gel à base d’eau, dans lequel on ajoutera une poudre exfoliante.",
                            TypeId = 1,
                            Source = "https://archzine.fr/wp-content/uploads/2016/12/recette-gommage-visage-%C3%A0-base-du-sucre-roux-et-miel-soins-du-visage-naturels-1-e1480948829466.jpg",
                            PreparationTime = 20,
                            Ingredients = new ObservableCollection<RecipeIngredientQuantity>
                            {
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientImposed {IngredientId = 21} , Quantity = 3 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientImposed {IngredientId = 18} , Quantity = 10 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Eau minérale" }, Quantity = 90 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Miel liquide" }, Quantity = 10 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Conservateur" }, Quantity = 10 , Unit = "gouttes"},
                                },
                            DefaultQuantity = 100,
                            DefaultUnit = "mL",
                            Steps = new ObservableCollection<RecipeStep>
                            {
                                new RecipeStep { StepNumber = 1, Description = "Verser l'eau dans le pot" },
                                new RecipeStep { StepNumber = 2, Description = "Ajouter le miel" },
                                new RecipeStep { StepNumber = 3, Description = "Ajouter l'épaississant en pluie fine." },
                                new RecipeStep { StepNumber = 4, Description = "Lancer la préparation par EvlaNo" },
                                new RecipeStep { StepNumber = 5, Description = "Ajouter la poudre exfoliante" },
                                new RecipeStep { StepNumber = 6, Description = "Ajouter le conservateur" },
                            },
                            Difficulty = RecipeDifficulty.Moyen,
                        });

                        #endregion
                        #region Eau micellaire

                        // Lists its external water entry first, whereas the other recipes in this
                        // case start with an imposed ingredient. Ingredients keep the order
                        // written here, because the collection initializer adds them in source
                        // order.
                        recipeList.Add(new Recipe()
                        {
                            Id = 7,
                            Name = "Eau micellaire",
                            Content = "Une eau nettoyante et purifiante pour débarrasser votre peau des agressions de la journée, d'un coup de coton! ",
                            TypeId = 1,
                            Source = "https://cdn.emaratyah.ae/wp-content/uploads/6799-1.jpg",
                            PreparationTime = 5,
                            Ingredients = new ObservableCollection<RecipeIngredientQuantity>
                            {
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Eau minérale" }, Quantity = 75 , Unit = "mL"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientImposed {IngredientId = 22} , Quantity = 2 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientImposed {IngredientId = 23} , Quantity = 2 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientChoiceByType {TypeId = 2} , Quantity = 20 , Unit = "mL"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Conservateur" }, Quantity = 20 , Unit = " gouttes"},
                                },
                            DefaultQuantity = 100,
                            DefaultUnit = "mL",
                            Steps = new ObservableCollection<RecipeStep>
                            {
                                new RecipeStep { StepNumber = 1, Description = "Verser l'eau dans le pot" },
                                new RecipeStep { StepNumber = 2, Description = "Ajouter l'eau florale" },
                                new RecipeStep { StepNumber = 3, Description = "Ajouter la glycérine et la mousse." },
                                new RecipeStep { StepNumber = 4, Description = "Agiter lentement pour mélanger tous les ingrédients" },
                                new RecipeStep { StepNumber = 5, Description = "Ajouter le conservateur" },
                            },
                            Difficulty = RecipeDifficulty.Facile,
                        });
                        #endregion

                        // Returned without sorting, so callers see Ids 1 to 7 in insertion order;
                        // SearchRecipes is the path that sorts by Name.
                        return recipeList;
                    }
                // ----------------------- Type 2 : Cheveux ----------------------------------------
                case 2:
                    {
                        // Five recipes: Id 8 and Ids 10 to 13. No recipe with Id 9 is created
                        // anywhere in the switch.
                        var recipeList = new List<Recipe>();
                        #region Shampoing
                        // Source here, as in most later recipes, is a bare image file name rather
                        // than an absolute URL. This class passes the string along without
                        // checking or resolving it. The ingredient entries match Id 17 except for
                        // the Unit string of the preservative entry.
                        recipeList.Add(new Recipe()
                        {
                            Id = 8,
                            Name = "Shampoing",
                            Content = "Ce shampoint 100% naturel est à la fois doux et efficace pour nettoyer votre cuir chevelu sans l'agresser. Il laissera vos cheveux brillants et en bonne santé. Essayez-le et dites nous ce que vous en pensez! ",
                            TypeId = 1,
                            Source = "rec_shampoing_2.jpg",
                            PreparationTime = 10,
                            Ingredients = new ObservableCollection<RecipeIngredientQuantity>
                            {
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientImposed {IngredientId = 22} , Quantity = 100 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientChoiceByType {TypeId = 2} , Quantity = 50 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Eau minérale" }, Quantity = 50 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Conservateur" }, Quantity = 20 , Unit = " drops"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientChoiceByType {TypeId = 1} , Quantity = 10 , Unit = "g"}
                            },
                            DefaultQuantity = 200,
                            DefaultUnit = "mL",
                            Steps = new ObservableCollection<RecipeStep>
                            {
                                new RecipeStep { StepNumber = 1, Description = "Verser l'eau dans le pot de préparation" },
                                new RecipeStep { StepNumber = 2, Description = "Ajouter la mousse douceur" },
                                new RecipeStep { StepNumber = 3, Description = "Ajouter l'huile de votre choix." },
                                new RecipeStep { StepNumber = 4, Description = "Mélanger lentement tous les ingrédients" },
                                new RecipeStep { StepNumber = 5, Description = "Ajouter le conservateur" },
                            },
                            Difficulty = RecipeDifficulty.Facile
                        });
                        #endregion
                        #region Après shampoing brillance
                        
                        // The ingredient list is identical to Id 11's in kinds, ids and amounts: 5
                        // + 20 + 20 + 51 + 4 = 100, equal to the DefaultQuantity. Both are
                        // separate literals, so a change to one must be repeated in the other if
                        // they are to stay alike.
                        recipeList.Add(new Recipe()
                        {
                            Id = 10,
                            Name = "Après shampoing brillance",
                            Content = "Cette recette de crème pour cheveux peut être utilisée en après-shampoing, ou en masque nourrissant. Elle referme les écailles des cheveux et redonne de la brillance à votre chevelure. ",
                            TypeId = 1,
                            Source = "rec_brillance.jpg",
                            PreparationTime = 25,
                            Ingredients = new ObservableCollection<RecipeIngredientQuantity>
                            {
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientImposed {IngredientId = 19} , Quantity = 5 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientChoiceByType {TypeId = 1} , Quantity = 20 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientChoiceByType {TypeId = 2} , Quantity = 20 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Eau minérale" }, Quantity = 51 , Unit = "mL"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Conservateur" }, Quantity = 4 , Unit = " g"},
                                },
                            DefaultQuantity = 100,
                            DefaultUnit = "mL",
                            Steps = new ObservableCollection<RecipeStep>
                            {
                                new RecipeStep { StepNumber = 1, Description = "Verser l'huile dans le pot" },
                                new RecipeStep { StepNumber = 2, Description = "Ajouter la cire émulsifiante" },
                                new RecipeStep { StepNumber = 3, Description = "Introduire l'eau florale et l'eau dans le réservoir arrière." },
                                new RecipeStep { StepNumber = 4, Description = "Lancer la préparation par EvlaNo" },
                                new RecipeStep { StepNumber = 5, Description = "Ajouter le conservateur" },
                            },
                            Difficulty = RecipeDifficulty.Expert,
                        });

                        #endregion
                        #region Masque nourrissant
                                                
                        // Its five steps match Id 10's apart from the order of the two waters
                        // named in step 3. Its PreparationTime of 25 is also the same as Id 10's.
                        recipeList.Add(new Recipe()
                        {
                            Id = 11,
                            Name = "Masque nourrissant",
                            Content = "Lorem ipsum dolor sit amet, consectetur adipiscing elit. Ut venenatis rutrum erat in tempus. \nSed mattis, urna ac ullamcorper congue, magna mauris efficitur orci, maximus condimentum sapien augue a arcu.\nPraesent consequat quam id justo aliquet, at viverra purus euismod. Nunc finibus tempor risus blandit consectetur. Vivamus ut commodo nisl, semper blandit eros. In enim augue, dapibus a eros vitae, tincidunt egestas nisl. Duis id velit elementum, ullamcorper lorem vitae, tincidunt est. Sed nec vestibulum tortor, ut suscipit nisi. Morbi semper vel massa et malesuada. Morbi sed malesuada diam. ",
                            TypeId = 1,
                            Source = "rec_masque_cheveux.jpg",
                            PreparationTime = 25,
                            Ingredients = new ObservableCollection<RecipeIngredientQuantity>
                            {
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientImposed {IngredientId = 19} , Quantity = 5 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientChoiceByType {TypeId = 1} , Quantity = 20 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientChoiceByType {TypeId = 2} , Quantity = 20 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Eau minérale" }, Quantity = 51 , Unit = "mL"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Conservateur" }, Quantity = 4 , Unit = " g"},
                                },
                            DefaultQuantity = 100,
                            DefaultUnit = "mL",
                            Steps = new ObservableCollection<RecipeStep>
                                                        {
                                new RecipeStep { StepNumber = 1, Description = "Verser l'huile dans le pot" },
                                                            new RecipeStep { StepNumber = 2, Description = "Ajouter la cire émulsifiante" },
                                                            new RecipeStep { StepNumber = 3, Description = "Introduire l'eau et l'eau florale dans le réservoir arrière." },
                                                            new RecipeStep { StepNumber = 4, Description = "Lancer la préparation par EvlaNo" },
                                                            new RecipeStep { StepNumber = 5, Description = "Ajouter le conservateur" },
                            },
                            Difficulty = RecipeDifficulty.Expert,
                        });
                        #endregion
                        #region Cire coiffante à l'italienne
                        
                        // The only recipe in case 2 with a RecipeIngredientChoiceByType of TypeId
                        // 3. The same entry, also at 0.5 g, appears in Id 19 in case 3.
                        recipeList.Add(new Recipe()
                        {
                            Id = 12,
                            Name = "Cire coiffante à l'italienne",
                            Content = "Cette recette est encore en cours de validation. Un peu de patience pendant que nous réalisons tous les tests pour garantir la sécurité de vos produits faits maison! ",
                            TypeId = 1,
                            Source = "rec_cire_coiffante.jpg",
                            PreparationTime = 20,
                            Ingredients = new ObservableCollection<RecipeIngredientQuantity>
                            {
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientImposed {IngredientId = 23} , Quantity = 2 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientChoiceByType {TypeId = 1} , Quantity = 15 , Unit = "mL"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Cire d'abeille" }, Quantity = 15 , Unit = "mL"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Conservateur" }, Quantity = 6 , Unit = " gouttes"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientChoiceByType {TypeId = 3} , Quantity = 0.5 , Unit = "g"},
                                },
                            DefaultQuantity = 30,
                            DefaultUnit = "mL",
                            Steps = new ObservableCollection<RecipeStep>
                            {
                                new RecipeStep { StepNumber = 1, Description = "Verser l'huile dans le pot" },
                                new RecipeStep { StepNumber = 2, Description = "Ajouter la cire" },
                                new RecipeStep { StepNumber = 3, Description = "Introduire l'eau dans le réservoir arrière - Texte sans sens qui n'a pour seul but d'être affiché sur plusieurs lignes." },
                                new RecipeStep { StepNumber = 4, Description = "Lancer la préparation par EvlaNo" },
                                new RecipeStep { StepNumber = 5, Description = "Ajouter le conservateur" },
                            },
                            Difficulty = RecipeDifficulty.Expert,
                        });
                        #endregion
                        #region Gel coiffant

                        // Built only from RecipeIngredientExternal entries, so it references no
                        // IngredientId and no ingredient TypeId. Its 300 mL water entry is the
                        // largest single Quantity in the switch. The PreparationTime of 31 is
                        // shared only with Id 19.
                        recipeList.Add(new Recipe()
                        {
                            Id = 13,
                            Name = "Gel coiffant",
                            Content = "Essayez ce gel coiffant naturel! Il n'utilise que les graines de lin et leurs fantastiques propriétés naturelles. ",
                            TypeId = 1,
                            Source = "rec_gel_coiffant.jpg",
                            PreparationTime = 31,
                            Ingredients = new ObservableCollection<RecipeIngredientQuantity>
                            {
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Linseed" }, Quantity = 30 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Water" }, Quantity = 300 , Unit = "mL"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Preservative" }, Quantity = 4 , Unit = " g"},
                                },
                            DefaultQuantity = 100,
                            DefaultUnit = "mL",
                            Steps = new ObservableCollection<RecipeStep>
                            {
                                new RecipeStep { StepNumber = 1, Description = "Verser les graines de lin dans le pot" },
                                new RecipeStep { StepNumber = 2, Description = "Ajouter l'eau" },
                                new RecipeStep { StepNumber = 3, Description = "Lancer la préparation par EvlaNo!" },
                                new RecipeStep { StepNumber = 4, Description = "Filtrer le gel through à travers un bas propre" },
                                new RecipeStep { StepNumber = 5, Description = "Ajouter le conservateur" },
                            },
                            Difficulty = RecipeDifficulty.Moyen,
                        });
                        #endregion

                        // Returned in insertion order: 8, 10, 11, 12, 13.
                        return recipeList;
                    }
                // ----------------------- Type 3 : Corps ----------------------------------------
                case 3:
                    {
                        // Six recipes, Ids 14 to 19.
                        var recipeList = new List<Recipe>();
                        #region Lait hydratant
                        // Same ingredient entries as Id 1, with the same DefaultQuantity of 200
                        // mL, but with its own Content, Source and step wording. No
                        // ConservationDaySpan is set here, so it keeps the Recipe default, unlike
                        // Id 1.
                        recipeList.Add(new Recipe()
                        {
                            Id = 14,
                            Name = "Lait hydratant",
                            Content = "La toilette élimine les impuretés qui recouvrent la peau, mais met également la peau « à nu ». Elle est alors exposée aux agressions extérieures, mais laisse également s’échapper plus facilement l’eau qu’elle retient. Le but du lait corporel est d’aider à reconstituer le film hydrolipidique qui protège la peau des agressions et prévient la déshydratation. On utilise des huiles végétales aux propriétés naturellement bénéfiques pour la peau. Pour ajouter une odeur à votre lait corporel, il est possible d’utiliser une part d’eau florale de votre choix",
                            TypeId = 1,
                            Source = "rec_lait_hydratant.jpg",
                            PreparationTime = 15,
                            Ingredients = new ObservableCollection<RecipeIngredientQuantity>
                            {
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientImposed {IngredientId = 19} , Quantity = 5 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientChoiceByType {TypeId = 1} , Quantity = 70 , Unit = "mL"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Eau minérale" }, Quantity = 80 , Unit = "mL"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Conservateur" }, Quantity = 20 , Unit = " gouttes"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientChoiceByType {TypeId = 2} , Quantity = 40 , Unit = "mL"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientImposed {IngredientId = 21} , Quantity = 1 , Unit = "g"},
                                },
                            DefaultQuantity = 200,
                            DefaultUnit = "mL",
                            Steps = new ObservableCollection<RecipeStep>
                            {
                                new RecipeStep { StepNumber = 1, Description = "Verser l'huile dans le pot de verre" },
                                new RecipeStep { StepNumber = 2, Description = "Ajouter la cire émulsifiante" },
                                new RecipeStep { StepNumber = 3, Description = "Ajotuer l'eau minérale et l'eau florale dans le réservoir arrière." },
                                new RecipeStep { StepNumber = 4, Description = "Lancer la préparation par EvlaNo!" },
                                new RecipeStep { StepNumber = 5, Description = "Ajouter le conservateur" },
                                new RecipeStep { StepNumber = 6, Description = "Ajouter l'épaississant" },
                            },
                            Difficulty = RecipeDifficulty.Expert,
                        });

                        #endregion
                        #region Baume corporel
                                                
                        // 50 + 40 + 10 = 100, matching the DefaultQuantity of 100 g. No
                        // preservative entry is listed. Its Source file name is the same string
                        // used by Id 16.
                        recipeList.Add(new Recipe()
                        {
                            Id = 15,
                            Name = "Baume corporel",
                            Content = "Ce baume riche crée une barrière en surface de votre peau qui limite la déshydratation. En période sèche ou froide, il permet de maintenir l'hydratation de votre peau. Il est particulièrement adapté aux peaux sèches qu'il va nourrir en profondeur. ",
                            TypeId = 1,
                            Source = "rec_baume.jpg",
                            PreparationTime = 10,
                            Ingredients = new ObservableCollection<RecipeIngredientQuantity>
                            {
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientImposed {IngredientId = 2} , Quantity = 50 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientChoiceByType {TypeId = 1} , Quantity = 40 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Cire d'abeille" }, Quantity = 10 , Unit = "g"},
                                },
                            DefaultQuantity = 100,
                            DefaultUnit = "g",
                            Steps = new ObservableCollection<RecipeStep>
                                                        {
                                new RecipeStep { StepNumber = 1, Description = "Verser le beurre de cacao" },
                                                            new RecipeStep { StepNumber = 2, Description = "Ajouter l'huile" },
                                                            new RecipeStep { StepNumber = 3, Description = "Ajouter la cire." },
                                                            new RecipeStep { StepNumber = 4, Description = "Lancer la préparation par EvlaNo!" },
                                                        new RecipeStep { StepNumber = 5, Description = "Transférer dans votre contenant préféré tant que le mélange est encore chaud, et attendez au moins 30 min pour laisser refroidir votre baume." },
                            },
                            Difficulty = RecipeDifficulty.Moyen,
                        });
                        #endregion
                        #region Baume lèvres
                                                
                        // Uses the same three ingredient kinds and the same imposed id, 2, as Id
                        // 15, with smaller amounts: 5 + 2 + 3 = 10, equal to its DefaultQuantity
                        // of 10 g.
                        recipeList.Add(new Recipe()
                        {
                            Id = 16,
                            Name = "Baume lèvres",
                            Content = "Un baume naturel et doux pour vos lèvres. ",
                            TypeId = 1,
                            Source = "rec_baume.jpg",
                            PreparationTime = 10,
                            Ingredients = new ObservableCollection<RecipeIngredientQuantity>
                            {
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientImposed {IngredientId = 2} , Quantity = 5 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientChoiceByType {TypeId = 1} , Quantity = 2 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Cire d'abeille" }, Quantity = 3 , Unit = "g"},
                                },
                            DefaultQuantity = 10,
                            DefaultUnit = "g",
                            Steps = new ObservableCollection<RecipeStep>
                            {
                                new RecipeStep { StepNumber = 1, Description = "Verser le beurre de cacao dans le pot" },
                                new RecipeStep { StepNumber = 2, Description = "Ajouter l'huile" },
                                new RecipeStep { StepNumber = 3, Description = "Ajouter la cire d'abeille." },
                                new RecipeStep { StepNumber = 4, Description = "Lancer la préparation par EvlaNo!" },
                                new RecipeStep { StepNumber = 5, Description = "Verser votre baume dans le contenant de votre choix tant qu'il est encore chaud,et attendez au moins 30 min pour le laisser refroidir." },
                            },
                            Difficulty = RecipeDifficulty.Moyen,
                        });
                        #endregion
                        #region Gel douche

                        // Its Source is the same absolute URL string used by Id 19. Its
                        // ingredients match Id 8's apart from the preservative Unit string.
                        recipeList.Add(new Recipe()
                        {
                            Id = 17,
                            Name = "Gel douche",
                            Content = "Un gel douche doux, moussant et nettoyant à la fois - choisissez l'odeur qui vous convient parmi toutes les eaux florales disponibles! ",
                            TypeId = 1,
                            Source = "http://www.brand-site.example/wp-content/uploads/2018/02/cropped-LogoRondBlanc.png",
                            PreparationTime = 10,
                            Ingredients = new ObservableCollection<RecipeIngredientQuantity>
                            {
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientImposed {IngredientId = 22} , Quantity = 100 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientChoiceByType {TypeId = 2} , Quantity = 50 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Eau minérale" }, Quantity = 50 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Conservateur" }, Quantity = 20 , Unit = " gouttes"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientChoiceByType {TypeId = 1} , Quantity = 10 , Unit = "g"},
                                },
                            DefaultQuantity = 200,
                            DefaultUnit = "mL",
                            Steps = new ObservableCollection<RecipeStep>
                            {
                                new RecipeStep { StepNumber = 1, Description = "Verser l'eau dans le pot" },
                                new RecipeStep { StepNumber = 2, Description = "Ajouter la mousse douceur" },
                                new RecipeStep { StepNumber = 3, Description = "Ajouter l'huile de votre choix" },
                                new RecipeStep { StepNumber = 4, Description = "Mélanger lentement tous les ingrédients" },
                                new RecipeStep { StepNumber = 5, Description = "Ajouter le conservateur" },
                            },
                            Difficulty = RecipeDifficulty.Facile,
                        });
                        #endregion
                        #region Dentifrice

                        // Combines two RecipeIngredientImposed entries, ids 16 and 23, with three
                        // RecipeIngredientExternal names and no choice-by-type entry. It has five
                        // steps and Facile difficulty.
                        recipeList.Add(new Recipe()
                        {
                            Id = 18,
                            Name = "Dentifrice",
                            Content = "Saviez-vous que l'on utilisait autrefois le bicarbonate de soude comme nettoyant pour les dents? Essayez cette recette naturelle de dentifrice, plus proche de nos habitudes. Les eaux florales de menthe ou de citron donneront un goût frais à votre produit.  ",
                            TypeId = 1,
                            Source = "rec_dentifrice.jpg",
                            PreparationTime = 10,
                            Ingredients = new ObservableCollection<RecipeIngredientQuantity>
                            {
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientImposed {IngredientId = 16} , Quantity = 10 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientImposed {IngredientId = 23} , Quantity = 15 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Eau minérale" }, Quantity = 15 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Bicarbonate de soude" }, Quantity = 5 , Unit = " g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Conservateur" }, Quantity = 0.5 , Unit = "g"},
                                },
                            DefaultQuantity = 50,
                            DefaultUnit = "g",
                            Steps = new ObservableCollection<RecipeStep>
                            {
                                new RecipeStep { StepNumber = 1, Description = "Step 1" },
                                new RecipeStep { StepNumber = 2, Description = "Step 2" },
                                new RecipeStep { StepNumber = 3, Description = "Step 3" },
                                new RecipeStep { StepNumber = 4, Description = "Step 4" },
                                new RecipeStep { StepNumber = 5, Description = "Ajouter le conservateur" },
                            },
                            Difficulty = RecipeDifficulty.Facile,
                        });
                        #endregion
                        #region Deodorant
                                                
                        // The ingredient layout mirrors Id 12's, including the TypeId 3 choice at
                        // 0.5 g, with a different external IngredientName in third place. The
                        // DefaultQuantity of 30 mL matches Id 12's.
                        recipeList.Add(new Recipe()
                        {
                            Id = 19,
                            Name = "Deodorant",
                            Content = "Cette recette est en cours de validation dans notre laboratoire. Encore un peu de patience, le temps que nous nous assurions de la sécurité complète de ce produit! ",
                            TypeId = 1,
                            Source = "http://www.brand-site.example/wp-content/uploads/2018/02/cropped-LogoRondBlanc.png",
                            PreparationTime = 31,
                            Ingredients = new ObservableCollection<RecipeIngredientQuantity>
                            {
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientImposed {IngredientId = 23} , Quantity = 2 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientChoiceByType {TypeId = 1} , Quantity = 15 , Unit = "mL"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Eau minérale" }, Quantity = 15 , Unit = "mL"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Conservateur" }, Quantity = 6 , Unit = " gouttes"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientChoiceByType {TypeId = 3} , Quantity = 0.5 , Unit = "g"},
                                },
                            DefaultQuantity = 30,
                            DefaultUnit = "mL",
                            Steps = new ObservableCollection<RecipeStep>
                            {
                                new RecipeStep { StepNumber = 1, Description = "Step 1" },
                                new RecipeStep { StepNumber = 2, Description = "Step 2" },
                                new RecipeStep { StepNumber = 3, Description = "Step 3" },
                                new RecipeStep { StepNumber = 4, Description = "Go EvlaNo Go!" },
                                new RecipeStep { StepNumber = 5, Description = "Final step" },
                            },
                            Difficulty = RecipeDifficulty.Moyen,
                        });

                        #endregion

                        // Returned in insertion order, Ids 14 to 19.
                        return recipeList;
                    }

                // ----------------------- Type 4 : Maquillage ----------------------------------------
                case 4:
                    {
                        // Three recipes, Ids 26 to 28. The switch has no case for 5 or 6, so those
                        // ids come back null.
                        var recipeList = new List<Recipe>();
                        #region Fond de teint
                        // At eight entries, this is the longest ingredient list in the switch. Its
                        // Content contains a \n escape, so the text carries a real line break
                        // wherever it is displayed. Imposed ids 26, 27 and 23 appear here
                        // alongside id 19.
                        recipeList.Add(new Recipe()
                        {
                            Id = 26,
                            Name = "Fond de teint",
                            Content = "Avec ce fond de teint fait-maison, créez vous-même la couleur qui vous convient parfaitement! Avec ses ingrédients 100% naturels, cette recette prend soin de votre peau tout en lui donnant un teint lumineux. \n Vous pouvez également ajuster le pouvoir couvrant de votre produit en ajoutant de l'oxyde de zinc, et son pouvoir matifiant avec de l'amidon de maïs. ",
                            TypeId = 1,
                            Source = "rec_foundation.jpg",
                            PreparationTime = 25,
                            Ingredients = new ObservableCollection<RecipeIngredientQuantity>
                            {
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientImposed {IngredientId = 19} , Quantity = 5 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientChoiceByType {TypeId = 1} , Quantity = 10 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientChoiceByType {TypeId = 2} , Quantity = 20 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Eau minérale" }, Quantity = 56 , Unit = "mL"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientImposed {IngredientId = 26} , Quantity = 1 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientImposed {IngredientId = 27} , Quantity = 1 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientImposed {IngredientId = 23} , Quantity = 5 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Conservateur" }, Quantity = 4 , Unit = " g"},
                                },
                            DefaultQuantity = 100,
                            DefaultUnit = "mL",
                            Steps = new ObservableCollection<RecipeStep>
                            {
                                new RecipeStep { StepNumber = 1, Description = "Verser l'huile dans le pot de verre" },
                                new RecipeStep { StepNumber = 2, Description = "Ajouter les pigments pour obtenir la teinte qui vous convient" },
                                new RecipeStep { StepNumber = 3, Description = "Ajouter la cire émulsifiante" },
                                new RecipeStep { StepNumber = 4, Description = "Verser l'eau et l'eau florale dans le réservoir arrière." },
                                new RecipeStep { StepNumber = 5, Description = "Lancer la préparation par EvlaNo!" },
                                new RecipeStep { StepNumber = 6, Description = "Ajouter le conservateur" },
                            },
                            Difficulty = RecipeDifficulty.Expert,
                        });
                        #endregion
                        #region Rouge à lèvres
                                                
                        // Includes imposed ids 27 and 29 at 0.1 g each; the same pair and amounts
                        // appear in Id 28. It has six steps and Expert difficulty.
                        recipeList.Add(new Recipe()
                        {
                            Id = 27,
                            Name = "Rouge à lèvres",
                            Content = "Cette recette prend soin de vos lèvres tout en les parant de la couleur de votre choix. Créez vous-même la couleur de vos rêves, le champ est libre! Vous pouvez également ajuster le pouvoir couvrant, et la matité en ajoutant de la cire ",
                            TypeId = 1,
                            Source = "rec_lipstick.jpg",
                            PreparationTime = 15,
                            Ingredients = new ObservableCollection<RecipeIngredientQuantity>
                            {
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientImposed {IngredientId = 2} , Quantity = 5 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientChoiceByType {TypeId = 1} , Quantity = 2 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Cire d'abeille" }, Quantity = 3 , Unit = "mL"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientImposed {IngredientId = 27} , Quantity = 0.1 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientImposed {IngredientId = 29} , Quantity = 0.1 , Unit = "g"},
                                },
                            DefaultQuantity = 10,
                            DefaultUnit = "g",
                            Steps = new ObservableCollection<RecipeStep>
                            {
                                new RecipeStep { StepNumber = 1, Description = "Verser le beurre de cacao dans le bol" },
                                new RecipeStep { StepNumber = 2, Description = "Ajouter l'huile" },
                                new RecipeStep { StepNumber = 3, Description = "Ajouter la cire d'abeille." },
                                new RecipeStep { StepNumber = 4, Description = "Lancer la préparation par EvlaNo!" },
                                new RecipeStep { StepNumber = 5, Description = "Ajouter petit à petit les pigments pour obtenir la couleur souhaitée." },
                                new RecipeStep { StepNumber = 6, Description = "Transférer dans un contenant (pot ou stick) tant que le mélange est encore chaud, et laisser refroidir pendant 30 min au moins." },
                            },
                            Difficulty = RecipeDifficulty.Expert,
                        });
                        #endregion
                        #region Gloss

                        // The only recipe in case 4 whose first ingredient is external rather than
                        // imposed. It has no preservative entry, like the other two recipes in
                        // this case.
                        recipeList.Add(new Recipe()
                        {
                            Id = 28,
                            Name = "Gloss",
                            Content = "La couleur parfaite pour vos lèvres ou vos paupières: c'est à vous de jouer! ",
                            TypeId = 1,
                            Source = "rec_lipgloss.jpg",
                            PreparationTime = 15,
                            Ingredients = new ObservableCollection<RecipeIngredientQuantity>
                            {
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Huile de coco vierge" }, Quantity = 6 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientChoiceByType {TypeId = 1} , Quantity = 2 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientExternal() { IngredientName = "Cire d'abeille" }, Quantity = 0.5 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientImposed {IngredientId = 27} , Quantity = 0.1 , Unit = "g"},
                                new RecipeIngredientQuantity { RecipeIngredient = new RecipeIngredientImposed {IngredientId = 29} , Quantity = 0.1 , Unit = "g"},
                                },
                            DefaultQuantity = 10,
                            DefaultUnit = "g",
                            Steps = new ObservableCollection<RecipeStep>
                            {
                                new RecipeStep { StepNumber = 1, Description = "Verser l'huile de coco dans le bol" },
                                new RecipeStep { StepNumber = 2, Description = "Ajouter l'huile" },
                                new RecipeStep { StepNumber = 3, Description = "Ajouter la cire d'abeille." },
                                new RecipeStep { StepNumber = 4, Description = "Lancer la préparation par EvlaNo!" },
                                new RecipeStep { StepNumber = 5, Description = "Ajouter les pigments pour créer la couleur de vos rêves." },
                                new RecipeStep { StepNumber = 6, Description = "Verser dans le contenant de votre choix (pot ou tube) et laisser refroidir pendant au moins 30 min." },
                            },
                            Difficulty = RecipeDifficulty.Expert,
                        });

                        #endregion

                        // Returned in insertion order, Ids 26 to 28.
                        return recipeList;
                    }
            }
            // Reached for every id without a case, including 5 and 6, which GetAllRecipes
            // requests. The public overload turns this null into an empty list before anything
            // else touches it.
            return null;
        }

        /// <summary>
        /// Searches built-in and custom recipes together. Custom recipes still appear only while
        /// the user is connected, because that decision is made inside GetRecipesByType.
        /// </summary>
        public async Task<List<Recipe>> SearchRecipes(string searchText)
        {
            // Always passes true, so search covers custom recipes whenever GetRecipesByType would
            // include them.
            var allRecipes = await GetAllRecipes(true);

            // Null, empty or whitespace-only text skips filtering, so every recipe from all six
            // types comes back sorted by Name.
            if (String.IsNullOrWhiteSpace(searchText))
            {
                // OrderBy uses the default string comparer, which is culture-sensitive. The sort
                // is stable, so recipes with equal names keep their merged order.
                return allRecipes.OrderBy(m => m.Name).ToList();
            }

            // The search text and each recipe name go through the same RemoveDiacriticsAndCase
            // extension, so both sides of Contains are in the same normalized form.
            searchText = searchText.RemoveDiacriticsAndCase();

            // Null entries and entries with a null Name are skipped rather than throwing. Contains
            // is an ordinal substring test on the normalized strings, so the text may match
            // anywhere in the name. The matches are then sorted by Name, just as in the unfiltered
            // case.
            return allRecipes.Where(x => x?.Name != null && x.Name.RemoveDiacriticsAndCase().Contains(searchText)).ToList().OrderBy(m => m.Name).ToList();
        }

        /// <summary>
        /// Calls the public GetRecipesByType once per type id from 1 to 6, one after another, and
        /// concatenates the results in that order without sorting. With no user connected, the
        /// result is the 21 built-in recipes: 7 + 5 + 6 + 3. When connected, each of the six calls
        /// also reaches the favorite service, and the custom service too if withCustoms is true.
        /// </summary>
        public async Task<List<Recipe>> GetAllRecipes(bool withCustoms)
        {
            var allRecipes = new List<Recipe>();
            // Type 1 comes first. The order of these six calls is the order of the merged list,
            // with each type's custom recipes ahead of that type's built-ins.
            allRecipes.AddRange(await GetRecipesByType(1, withCustoms));
            allRecipes.AddRange(await GetRecipesByType(2, withCustoms));
            allRecipes.AddRange(await GetRecipesByType(3, withCustoms));
            allRecipes.AddRange(await GetRecipesByType(4, withCustoms));
            // Types 5 and 6 have no built-in recipes, so these two calls add only custom recipes,
            // and only when the user is connected and withCustoms is true.
            allRecipes.AddRange(await GetRecipesByType(5, withCustoms));
            allRecipes.AddRange(await GetRecipesByType(6, withCustoms));
            return allRecipes;
        }

       

        /// <summary>
        /// Lists the user's own recipes: custom recipes first, then the favorite service's relevant
        /// items, with no deduplication and no sorting. It does not check IsConnected. Unlike
        /// GetRecipesByType, it does not coalesce nulls, so List.AddRange throws
        /// ArgumentNullException if either service returns null.
        /// </summary>
        public async Task<List<Recipe>> GetMyOwnRecipes()
        {
            var myOwnRecipes = new List<Recipe>();

            //1) Custom Recipes
            myOwnRecipes.AddRange(await _customRecipeService.GetCustomRecipes());

            //2) Relevant BM recipes
            myOwnRecipes.AddRange(await _favoriteRecipeService.GetRelevantsItems());

            // Recipes from the custom service come before those from the favorite service, each
            // group in the order its service returned it.
            return myOwnRecipes;
        }

        #endregion
    }
}
