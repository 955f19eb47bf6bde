/*
 * Serves IRecipeService requests from a recipe catalogue that is built in memory, then adds
 * per-user data from three services resolved out of App.Container when the instance is
 * constructed. The public GetRecipesByType asks the private overload for the fixed recipes of one
 * type. Only while IUserService reports a connection does it let IFavoriteRecipeService update
 * those recipes, and it can also put the user's custom recipes for that type in front.
 * GetAllRecipes runs that public method once per recipe type, in a fixed order, and joins the
 * lists; SearchRecipes filters and sorts that joined list by name. GetMyOwnRecipes skips the
 * catalogue and joins the custom and favorite lists that the two services return. Each call builds
 * every catalogue Recipe again, so no catalogue instance is shared between calls.
 */
using System;
using System.Threading.Tasks;
using Autofac;
using Dorbetor.Prileno.Framework;
using EvlaNo.AppMobile.Core.Services.Contracts;
using EvlaNo.AppMobile.Core.Models;
using System.Collections.Generic;
using System.Linq;
using EvlaNo.AppMobile.Core.Extensions;

namespace EvlaNo.AppMobile.Core.Services.Mocks
{
    /// <summary>
    /// Implements IRecipeService with no storage of its own. The three service fields are its only
    /// state: the constructor sets them once and the public methods only read them afterwards.
    /// Because they are resolved during construction, App.Container must already have IUserService,
    /// ICustomRecipeService and IFavoriteRecipeService registered before anything creates this
    /// class. Otherwise the constructor throws and no instance exists.
    /// </summary>
    public class MockRecipeServiceUS : IRecipeService
    {
        /// <summary>
        /// Each public GetRecipesByType call reads IsConnected from this field. The connection
        /// state is read on every call and never cached, so signing in or out between two calls
        /// changes what the second call returns.
        /// </summary>
        private IUserService _userService;
        /// <summary>
        /// Supplies user-made recipes in two ways. GetRecipesByType asks for them filtered by a
        /// type id, and GetMyOwnRecipes calls the parameterless overload with no type argument.
        /// </summary>
        private ICustomRecipeService _customRecipeService;
        /// <summary>
        /// Used in two ways. UpdateRelevantProperty receives the catalogue list of one type and
        /// works on it in place, and GetRelevantsItems returns a list of its own that
        /// GetMyOwnRecipes appends after the custom recipes.
        /// </summary>
        private IFavoriteRecipeService _favoriteRecipeService;

        /// <summary>
        /// Resolves the three dependencies one after another and throws a plain Exception at the
        /// first one that comes back null, so the caller never receives a half-built instance. If
        /// Resolve itself throws, that exception passes through unchanged, because nothing here
        /// catches it.
        /// </summary>
        public MockRecipeServiceUS()
        {
            // Resolve<T> returns whatever instance the Autofac registration supplies. Whether that
            // instance is shared or made fresh for each resolve is decided by the registration,
            // not by this class.
            _userService = App.Container.Resolve<IUserService>();
            // If this guard fails, the constructor stops before resolving the other two services.
            // The exception message then names the service whose registration needs checking.
            if (this._userService == null)
            {
                throw new Exception("MockRecipeService creation error : Mvx.GetSingleton<IUserService>() is null");
            }

            // Runs only after the user service check has passed. A null here throws before the
            // favorite service is resolved.
            _customRecipeService = App.Container.Resolve<ICustomRecipeService>();
            if (this._customRecipeService == null)
            {
                throw new Exception("MockRecipeService creation error : Mvx.GetSingleton<ICustomRecipeService>() is null");
            }            

            // Resolved last. Once the constructor returns, all three fields are non-null, and that
            // is why the methods below use them without checking again.
            _favoriteRecipeService = App.Container.Resolve<IFavoriteRecipeService>();   
            if (this._favoriteRecipeService == null)
            {
                throw new Exception("MockRecipeService GetRecipesByType error : Mvx.GetSingleton<IFavoriteRecipeService>() is null");
            }
        }

        /// <summary>
        /// Returns the catalogue recipes for recipeTypeId, updated with favorite data and
        /// optionally preceded by the user's custom recipes, and never returns null. Trace for
        /// CleansingId with withCustoms true, a connected user and two custom recipes: the private
        /// overload yields six recipes, the favorite service works on those six, the two customs go
        /// in at indexes 0 and 1, and eight recipes come back. With no user connected, the same
        /// call returns just the six catalogue recipes and never calls the favorite service.
        /// </summary>
        public async Task<List<Recipe>> GetRecipesByType(int recipeTypeId, bool withCustoms)
        {
            // Called with one argument, this binds to the private overload below, not to this
            // method, so there is no recursion. The list it returns is built fresh, so this method
            // can insert into it without touching any other caller's data.
            var recipesList = await GetRecipesByType(recipeTypeId);
            // As written, the private overload never returns null. This check still keeps the
            // favorite update and InsertRange below from ever receiving null if that changes.
            if (recipesList == null)
                recipesList = new List<Recipe>();

            // Favorite and custom data belong to a user, so both are applied only inside this
            // branch. When no user is connected, withCustoms has no effect and the plain catalogue
            // list is returned.
            if (_userService.IsConnected)
            {
                // Runs before the customs are inserted, so the favorite service sees only this
                // type's catalogue recipes and never the custom ones added below. The call
                // receives the list object itself and its result is not used here. Any change it
                // makes therefore shows up only through the Recipe objects or the list it was
                // given.
                await _favoriteRecipeService.UpdateRelevantProperty(recipesList);

                // This flag is checked only for connected users. GetAllRecipes passes its own
                // withCustoms value through unchanged to each per-type call, and SearchRecipes
                // always passes true.
                if (withCustoms)
                {
                    // The type id given to this method is passed on, so only the user's recipes
                    // for that one type are requested here.
                    var customRecipesList = await _customRecipeService.GetCustomRecipes(recipeTypeId);
                    // A null from the custom service is treated as an empty list, so a user with
                    // no custom recipes gets the catalogue alone and the code below never receives
                    // null.
                    if (customRecipesList == null)
                        customRecipesList = new List<Recipe>();

                    // InsertRange with an empty list would leave the list unchanged as well; this
                    // check only skips that call.
                    if (customRecipesList.Count > 0)
                    {
                        // Index 0 puts all custom recipes ahead of the catalogue ones and keeps
                        // them in the order the custom service returned them. Example: customs [A,
                        // B] and catalogue [1, 2, 3, 4, 5, 6] give [A, B, 1, 2, 3, 4, 5, 6].
                        recipesList.InsertRange(0, customRecipesList);
                    }
                }
            }
            
            // Each call returns a new list, so callers may sort or change it without affecting
            // what later calls return.
            return recipesList;
        }

        /// <summary>
        /// Builds the fixed catalogue for one recipe type, creating new objects on every call. Only
        /// CleansingId, HairId, BodyId and MakeupId have case labels. An id that matches none of
        /// them yields an empty list, never null. Ids are assigned by hand and are distinct across
        /// the four cases as written: 1 to 6, then 8 and 10 to 13, then 14 to 19, then 26 to 28.
        /// </summary>
        private async Task<List<Recipe>> GetRecipesByType(int recipeTypeId)
        {
            // Awaiting a task that has already completed gives this async method an await without
            // any real wait. Execution carries on synchronously, so the whole catalogue is built
            // at once and the returned task is already complete when the caller awaits it.
            await Task.FromResult(0);

            // A new list on every call matters because the public overload inserts custom recipes
            // into the result; sharing one list would carry those insertions into later calls.
            var recipesList = new List<Recipe>();

            // Each case appends its recipes in the order they should be listed and then breaks.
            // With no default section, an id that matches no case leaves the list empty.
            switch (recipeTypeId)
            {
                // Six entries, Ids 1 to 6, added in Id order.
                case RecipeType.CleansingId:
                    // Each Recipe combines an Ingredients collection with a Steps collection. Both
                    // are ObservableCollection instances, so views bound to them are told about
                    // items added or removed later. DefaultQuantity with DefaultUnit gives one
                    // amount for the whole recipe, 200 mL here. ConservationDaySpan is set on this
                    // entry and on Rich cream only; every other entry leaves it at the property's
                    // default value.
                    recipesList.Add(new Recipe
                    {
                        Id = 1,
                        Name = "Cleansing lotion",
                        Content = "This lotion will dissolve make-up and other impurities on your skin and help you gently wipe them away with a soft towel or cotton. It preserves the balance of the hydrolipidic film that protects your skin, making it very gentle for your skin. ",
                        TypeId = RecipeType.CleansingId,
                        Source = "https://www.soindesoi.fr/411-thickbox_default/lait-demaquillant-bio.jpg",
                        PreparationTime = 20,
                        ConservationDaySpan = 45,
                        Ingredients = new System.Collections.ObjectModel.ObservableCollection<RecipeIngredientQuantity>()
                        {
                            new RecipeIngredientQuantity
                            {
                                // RecipeIngredient takes three subtypes here.
                                // RecipeIngredientImposed refers to an ingredient by IngredientId,
                                // RecipeIngredientChoiceByType carries only a TypeId, and
                                // RecipeIngredientExternal carries a free IngredientName with no
                                // id. Code that reads RecipeIngredient sees all three in this
                                // list. Added up, the quantities are 5 g + 70 mL + 80 mL + 40 mL +
                                // 1 g = 196, plus 20 drops, against the DefaultQuantity of 200.
                                RecipeIngredient = new RecipeIngredientImposed(){IngredientId=19},
                                Quantity = 5,
                                Unit = "g"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientChoiceByType(){TypeId = 1},
                                Quantity = 70,
                                Unit = "mL"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientExternal(){IngredientName = "Water"},
                                Quantity = 80,
                                Unit="mL"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientExternal(){IngredientName = "Preservative"},
                                Quantity = 20,
                                Unit=" drops"
                            }, 
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientChoiceByType(){TypeId = 2},
                                Quantity = 40,
                                Unit = "mL"
                            }, 
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientImposed(){IngredientId=21},
                                Quantity = 1,
                                Unit = "g"
                            }                                                      
                        },
                        DefaultQuantity = 200,
                        DefaultUnit = "mL",
                        Steps = new System.Collections.ObjectModel.ObservableCollection<RecipeStep>()
                        {
                            new RecipeStep
                            {
                                // StepNumber is set on each step by hand, and here it runs 1 to 6
                                // in the same order as the collection. Inserting a step in the
                                // middle means renumbering the steps after it.
                                StepNumber = 1,
                                Description = "Pour the oil in the glass mixing pot"
                            },
                            new RecipeStep
                            {
                                StepNumber = 2,
                                Description = "Add the emulsifier"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 3,
                                Description = "Pour the water and the floral water in the back tank."
                            },  
                            new RecipeStep
                            {
                                StepNumber = 4,
                                Description = "Let EvlaNo start its magic!"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 5,
                                Description = "Add the preservative"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 6,
                                Description = "Add the gelling agent"
                            },                                                     
                        }, 
                        Difficulty = RecipeDifficulty.Expert                                               
                    });
                    // Six ingredients whose figures add to 5 + 10 + 20 + 56 + 5 + 4 = 100, the
                    // same as DefaultQuantity, although grams and millilitres are mixed in that
                    // sum. ConservationDaySpan is not set, so it keeps the property's default.
                    recipesList.Add(new Recipe
                    {
                        Id = 2,
                        Name = "Light cream",
                        Content = "A very light moisturizer to protect your skin without oiling it - for a full day without shine!",
                        TypeId = RecipeType.CleansingId,
                        Source = "https://i.pinimg.com/736x/67/8c/7c/678c7cb8864b46f1b7a420db15f9320e--diy-creme-visage-marseille.jpg",
                        PreparationTime = 15,
                        Ingredients = new System.Collections.ObjectModel.ObservableCollection<RecipeIngredientQuantity>()
                        {
                            new RecipeIngredientQuantity
                            {
                                // Two imposed ingredients, IngredientId 19 and 23, two
                                // ChoiceByType slots with TypeId 1 and 2, and two external
                                // ingredients given by name. IngredientId 19 also opens the
                                // Cleansing lotion list, so the same imposed id can appear in more
                                // than one recipe.
                                RecipeIngredient = new RecipeIngredientImposed(){IngredientId=19},
                                Quantity = 5,
                                Unit = "g"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientChoiceByType(){TypeId = 1},
                                Quantity = 10,
                                Unit = "g"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientChoiceByType(){TypeId = 2},
                                Quantity = 20,
                                Unit="g"
                            },                    
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientExternal(){IngredientName = "Water"},
                                Quantity = 56,
                                Unit="mL"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientImposed(){IngredientId=23},
                                Quantity = 5,
                                Unit = "g"
                            },                                                       
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientExternal(){IngredientName = "Preservative"},
                                Quantity = 4,
                                Unit=" g"
                            }                                                      
                        },
                        DefaultQuantity = 100,
                        DefaultUnit = "mL",
                        Steps = new System.Collections.ObjectModel.ObservableCollection<RecipeStep>()
                        {
                            new RecipeStep
                            {
                                // Seven steps, numbered 1 to 7 in collection order. Rich cream
                                // repeats the same descriptions, but Rich cream sets a different
                                // Difficulty.
                                StepNumber = 1,
                                Description = "Pour the oil in the glass mixing pot"
                            },
                            new RecipeStep
                            {
                                StepNumber = 2,
                                Description = "Add the emulsifier"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 3,
                                Description = "Add the floral water"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 4,
                                Description = "Pour the water in the back tank."
                            },  
                            new RecipeStep
                            {
                                StepNumber = 5,
                                Description = "Let EvlaNo start its magic!"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 6,
                                Description = "Add the preservative"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 7,
                                Description = "Add the glycerine"
                            },                                                    
                        }, 
                        Difficulty = RecipeDifficulty.Facile                                               
                    });
                    // The smallest cleansing entry. Its three ingredient figures add to 4 + 44 + 2
                    // = 50, the same as its DefaultQuantity of 50 mL. Source on the cleansing
                    // entries is an absolute web address, while the hair entries use bare file
                    // names, so code that loads Source has to accept both forms.
                    recipesList.Add(new Recipe
                    {
                        Id = 3,
                        Name = "Cleansing water",
                        Content = "A fresh water to cleanse and purify your skin and leave it radiant. ",
                        TypeId = RecipeType.CleansingId,
                        Source = "https://www.home-blog.example/wp-content/uploads/2011/11/toner-and-roses-600.jpg",
                        PreparationTime = 5,
                        Ingredients = new System.Collections.ObjectModel.ObservableCollection<RecipeIngredientQuantity>()
                        {
                            new RecipeIngredientQuantity
                            {
                                // Has one imposed ingredient, IngredientId 22, and one
                                // ChoiceByType slot with TypeId 2. There is no TypeId 1 slot, so a
                                // screen that fills choices by type shows only one choice for this
                                // recipe.
                                RecipeIngredient = new RecipeIngredientImposed(){IngredientId=22},
                                Quantity = 4,
                                Unit = "g"
                            }, 
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientChoiceByType(){TypeId = 2},
                                Quantity = 44,
                                Unit="g"
                            },                                                    
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientExternal(){IngredientName = "Preservative"},
                                Quantity = 2,
                                Unit=" g"
                            }                                                      
                        },
                        DefaultQuantity = 50,
                        DefaultUnit = "mL",
                        Steps = new System.Collections.ObjectModel.ObservableCollection<RecipeStep>()
                        {
                            new RecipeStep
                            {
                                // The last step is a RecipeApplianceStep placed in an
                                // ObservableCollection<RecipeStep>. By C# assignment rules that
                                // type must derive from RecipeStep, so code walking Steps can find
                                // this subtype next to plain steps and needs a type check to tell
                                // them apart.
                                StepNumber = 1,
                                Description = "Pour the surfactant"
                            },
                            new RecipeStep
                            {
                                StepNumber = 2,
                                Description = "Add the water"
                            }, 
                            new RecipeStep
                            {
                                StepNumber = 4,
                                Description = "Mix gently."
                            },                            
                            new RecipeApplianceStep
                            {
                                StepNumber = 5,
                                Description = "Add the preservative"
                            }                                                                            
                        }, 
                        Difficulty = RecipeDifficulty.Facile                                               
                    });
                    // Sets ConservationDaySpan to 120, the largest value in the catalogue. Its
                    // ingredient figures add to 8 + 30 + 20 + 33 + 5 + 4 = 100, the same as its
                    // DefaultQuantity of 100 mL, so it matches Light cream in total but not in
                    // proportions.
                    recipesList.Add(new Recipe
                    {
                        Id = 4,
                        Name = "Rich cream",
                        Content = "This cream is perfect to nourish your skin and help restore its suppleness. Use it as a night cream, or all the time if your skin is dry! ",
                        TypeId = RecipeType.CleansingId,
                        Source = "http://www.aroma-zone.com/aroma/images/fiche-technique/hv/creme_nuit_peauxmixtessensibles_bourrachenoisette_opt40.jpg",
                        PreparationTime = 14,
                        ConservationDaySpan = 120,
                        Ingredients = new System.Collections.ObjectModel.ObservableCollection<RecipeIngredientQuantity>()
                        {
                            new RecipeIngredientQuantity
                            {
                                // Same six ingredient kinds and ids as Light cream, in the same
                                // order. Only the quantities of the first, second and fourth
                                // ingredients differ: 8, 30 and 33 against 5, 10 and 56.
                                RecipeIngredient = new RecipeIngredientImposed(){IngredientId=19},
                                Quantity = 8,
                                Unit = "g"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientChoiceByType(){TypeId = 1},
                                Quantity = 30,
                                Unit = "g"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientChoiceByType(){TypeId = 2},
                                Quantity = 20,
                                Unit="g"
                            },                    
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientExternal(){IngredientName = "Water"},
                                Quantity = 33,
                                Unit="mL"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientImposed(){IngredientId=23},
                                Quantity = 5,
                                Unit = "g"
                            },                                                       
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientExternal(){IngredientName = "Preservative"},
                                Quantity = 4,
                                Unit=" g"
                            }                                                      
                        },
                        DefaultQuantity = 100,
                        DefaultUnit = "mL",
                        Steps = new System.Collections.ObjectModel.ObservableCollection<RecipeStep>()
                        {
                            new RecipeStep
                            {
                                // Same seven step descriptions as Light cream. What sets the two
                                // entries apart for the user is mainly the ingredient amounts and
                                // Difficulty Moyen instead of Facile.
                                StepNumber = 1,
                                Description = "Pour the oil in the glass mixing pot"
                            },
                            new RecipeStep
                            {
                                StepNumber = 2,
                                Description = "Add the emulsifier"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 3,
                                Description = "Add the floral water"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 4,
                                Description = "Pour the water in the back tank."
                            },  
                            new RecipeStep
                            {
                                StepNumber = 5,
                                Description = "Let EvlaNo start its magic!"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 6,
                                Description = "Add the preservative"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 7,
                                Description = "Add the glycerine"
                            },                                                    
                        }, 
                        Difficulty = RecipeDifficulty.Moyen                                               
                    });
                    // DefaultUnit is g here, not mL. Its ingredient figures add to 4 + 0.5 + 2 + 2
                    // + 0.5 = 9 g against a DefaultQuantity of 10 g.
                    recipesList.Add(new Recipe
                    {
                        Id = 5,
                        Name = "Clay Mask",
                        Content = "This purifying mask is suitable for all skin types.Rich in minerals and trace elements, it has excellent purifying properties. ",
                        TypeId = RecipeType.CleansingId,
                        Source = "https://www.odilis.fr/wp-content/uploads/2018/04/masque-visage-maison-sucre-roux-soin-visage-sans-produit-chimique.jpg" ,
                        PreparationTime = 10,
                        Ingredients = new System.Collections.ObjectModel.ObservableCollection<RecipeIngredientQuantity>()
                        {
                            new RecipeIngredientQuantity
                            {
                                // Quantity takes values such as 0.5. A C# literal with no suffix
                                // is a double and does not convert implicitly to float or decimal,
                                // so the property accepts a double, and fractions may not be exact
                                // in binary.
                                RecipeIngredient = new RecipeIngredientImposed(){IngredientId=17},
                                Quantity = 4,
                                Unit = "g"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientChoiceByType(){TypeId = 1},
                                Quantity = 0.5,
                                Unit = "g"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientChoiceByType(){TypeId = 2},
                                Quantity = 2,
                                Unit="g"
                            },                    
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientImposed(){IngredientId=23},
                                Quantity = 2,
                                Unit=" g"
                            },                                                       
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientExternal(){IngredientName = "Preservative"},
                                Quantity = 0.5,
                                Unit="g"
                            }                                                      
                        },
                        DefaultQuantity = 10,
                        DefaultUnit = "g",
                        Steps = new System.Collections.ObjectModel.ObservableCollection<RecipeStep>()
                        {
                            new RecipeStep
                            {
                                // Five steps numbered 1 to 5 in collection order. None of them is
                                // a RecipeApplianceStep.
                                StepNumber = 1,
                                Description = "Pour the clay in"
                            },
                            new RecipeStep
                            {
                                StepNumber = 2,
                                Description = "Add the water"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 3,
                                Description = "Add the glycerine and the oil"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 4,
                                Description = "Mix all ingredients gently"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 5,
                                Description = "Add the preservative"
                            },
                        }, 
                        Difficulty = RecipeDifficulty.Moyen                                                
                    });
                    // The only cleansing entry with no ChoiceByType ingredient, so there is
                    // nothing for the user to choose by type. Its figures, 3 + 10 + 90 + 10 = 113
                    // g plus 10 drops, are measured against a DefaultQuantity of 100 mL.
                    recipesList.Add(new Recipe
                    {  
                        Id = 6,
                        Name = "Gentle scrub",
                        Content = "This scrub will clean your pores in depth. Be careful however not to use it too often, or your skin could react by producing more sebum. Once a week or once every two weeks is a good frequency.",
                        TypeId = RecipeType.CleansingId,
                        Source = "https://archzine.fr/wp-content/uploads/2016/12/recette-gommage-visage-%C3%A0-base-du-sucre-roux-et-miel-soins-du-visage-naturels-1-e1480948829466.jpg",
                        PreparationTime = 20,
                        Ingredients = new System.Collections.ObjectModel.ObservableCollection<RecipeIngredientQuantity>()
                        {
                            new RecipeIngredientQuantity
                            {
                                // Two imposed ids, 21 and 18, and three external names.
                                // IngredientId 18 appears nowhere else in the catalogue.
                                RecipeIngredient = new RecipeIngredientImposed(){IngredientId=21},
                                Quantity = 3,
                                Unit = "g"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientImposed(){IngredientId=18},
                                Quantity = 10,
                                Unit = "g"
                            },                   
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientExternal(){IngredientName = "Water"},
                                Quantity = 90,
                                Unit="g"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientExternal(){IngredientName = "Honey"},
                                Quantity = 10,
                                Unit="g"
                            },                                                       
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientExternal(){IngredientName = "Preservative"},
                                Quantity = 10,
                                Unit="drops"
                            }                                                      
                        },
                        DefaultQuantity = 100,
                        DefaultUnit = "mL",
                        Steps = new System.Collections.ObjectModel.ObservableCollection<RecipeStep>()
                        {
                            new RecipeStep
                            {
                                // Six steps. The step numbered 4 is the one, like its counterparts
                                // in other entries, whose text hands the work to the appliance.
                                StepNumber = 1,
                                Description = "Pour the water"
                            },
                            new RecipeStep
                            {
                                StepNumber = 2,
                                Description = "Add the honey"
                            }, 
                            new RecipeStep
                            {
                                StepNumber = 3,
                                Description = "Add the gelling agent"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 4,
                                Description = "Let EvlaNo work its magic!"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 5,
                                Description = "Add the powder"
                            },
                            new RecipeStep
                            {
                                StepNumber = 6,
                                Description = "Add the preservative"
                            },
                        }, 
                        Difficulty = RecipeDifficulty.Moyen                                                
                    });
                // Ends the cleansing section. C# does not allow execution to fall through from one
                // non-empty switch section into the next, so each section needs this break or a
                // return.
                break;
   
                // Five entries, Ids 8 and 10 to 13. From here on, Source values are mostly bare
                // image file names rather than web addresses.
                case RecipeType.HairId:
                    // Source is a bare file name, so whatever resolves images must look it up
                    // locally or relative to some base. Its figures, 100 + 50 + 50 + 10 = 210 g
                    // plus 20 drops, are measured against a DefaultQuantity of 200 mL.
                    recipesList.Add(new Recipe
                    {  
                        Id = 8,
                        Name = "Shampoo",
                        Content = "This all natural shampoo is soft yet efficient to clean your scalp. It will leave your hair shiny and healthy. Try it and let us know what you think! ",
                        TypeId = RecipeType.CleansingId,
                        Source = "rec_shampoing_2.jpg",
                        PreparationTime = 10,
                        Ingredients = new System.Collections.ObjectModel.ObservableCollection<RecipeIngredientQuantity>()
                        {
                            new RecipeIngredientQuantity
                            {
                                // The TypeId 1 choice slot is listed last, after the preservative.
                                // The list keeps the order written here, and nothing in this class
                                // sorts ingredients.
                                RecipeIngredient = new RecipeIngredientImposed(){IngredientId=22},
                                Quantity = 100,
                                Unit = "g"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientChoiceByType(){TypeId = 2},
                                Quantity = 50,
                                Unit="g"
                            },                   
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientExternal(){IngredientName = "Water"},
                                Quantity = 50,
                                Unit="g"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientExternal(){IngredientName = "Preservative"},
                                Quantity = 20,
                                Unit=" drops"
                            },                                                       
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientChoiceByType(){TypeId = 1},
                                Quantity = 10,
                                Unit="g"
                            }                                                      
                        },
                        DefaultQuantity = 200,
                        DefaultUnit = "mL",
                        Steps = new System.Collections.ObjectModel.ObservableCollection<RecipeStep>()
                        {
                            new RecipeStep
                            {
                                // Five steps. The Shower gel entry in the body section has the
                                // same step descriptions.
                                StepNumber = 1,
                                Description = "Pour the surfactant"
                            },
                            new RecipeStep
                            {
                                StepNumber = 2,
                                Description = "Add the water"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 3,
                                Description = "Add the nourishing oil"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 4,
                                Description = "Mix it all gently"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 5,
                                Description = "Add the preservative"
                            },
                        }, 
                        Difficulty = RecipeDifficulty.Facile                                                
                    });

                    // Its figures add to 5 + 20 + 20 + 51 + 4 = 100, the same as its
                    // DefaultQuantity of 100 mL. Difficulty is Moyen.
                    recipesList.Add(new Recipe
                    {  
                        Id = 10,
                        Name = "Conditionner",
                        Content = "This hair cream can be used as a conditionner, or a nourishing mask. It will close scales and restore the shine of your hair fiber.",
                        TypeId = RecipeType.CleansingId,
                        Source = "rec_brillance.jpg",
                        PreparationTime = 25,
                        Ingredients = new System.Collections.ObjectModel.ObservableCollection<RecipeIngredientQuantity>() 
                        {
                            new RecipeIngredientQuantity
                            {
                                // Five ingredients: imposed 19, choice slots with TypeId 1 and 2,
                                // and external Water and Preservative. Hair mask has exactly the
                                // same list.
                                RecipeIngredient = new RecipeIngredientImposed(){IngredientId=19},
                                Quantity = 5,
                                Unit = "g"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientChoiceByType(){TypeId = 1},
                                Quantity = 20,
                                Unit="g"
                            },                   
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientChoiceByType(){TypeId = 2},
                                Quantity = 20,
                                Unit="g"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientExternal(){IngredientName = "Water"},
                                Quantity = 51,
                                Unit="mL"
                            },                                                       
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientExternal(){IngredientName = "Preservative"},
                                Quantity = 4,
                                Unit=" g"
                            }                                                     
                        },
                        DefaultQuantity = 100,
                        DefaultUnit = "mL",
                        Steps = new System.Collections.ObjectModel.ObservableCollection<RecipeStep>()
                        {
                            new RecipeStep
                            {
                                // Six steps, the same as Rich cream's up to step 6; the glycerine
                                // step is missing.
                                StepNumber = 1,
                                Description = "Pour the oil in the glass mixing pot"
                            },
                            new RecipeStep
                            {
                                StepNumber = 2,
                                Description = "Add the emulsifier"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 3,
                                Description = "Add the floral water"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 4,
                                Description = "Pour the water in the back tank."
                            },  
                            new RecipeStep
                            {
                                StepNumber = 5,
                                Description = "Let EvlaNo start its magic!"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 6,
                                Description = "Add the preservative"
                            },                                                    
                        }, 
                        Difficulty = RecipeDifficulty.Moyen                                               
                    });

                    // The ingredient list and steps repeat the Conditionner entry exactly, while
                    // Id, Name and Source differ. Content contains embedded \n line breaks, so
                    // views that show it have to allow more than one line.
                    recipesList.Add(new Recipe
                    {  
                        Id = 11,
                        Name = "Hair mask",
                        Content = "Lorem ipsum dolor sit amet, consectetur adipiscing elit. Ut venenatis rutrum erat in tempus. \nSed mattis, urna ac ullamcorper congue, magna mauris efficitur orci, maximus condimentum sapien augue a arcu.\nPraesent consequat quam id justo aliquet, at viverra purus euismod. Nunc finibus tempor risus blandit consectetur. Vivamus ut commodo nisl, semper blandit eros. In enim augue, dapibus a eros vitae, tincidunt egestas nisl. Duis id velit elementum, ullamcorper lorem vitae, tincidunt est. Sed nec vestibulum tortor, ut suscipit nisi. Morbi semper vel massa et malesuada. Morbi sed malesuada diam. ",
                        TypeId = RecipeType.CleansingId,
                        Source = "rec_masque_cheveux.jpg",
                        PreparationTime = 25,
                        Ingredients = new System.Collections.ObjectModel.ObservableCollection<RecipeIngredientQuantity>()
                        {
                            new RecipeIngredientQuantity
                            {
                                // Identical ingredients and quantities to Id 10. A change meant
                                // for both entries has to be made in both places, because nothing
                                // is shared between them.
                                RecipeIngredient = new RecipeIngredientImposed(){IngredientId=19},
                                Quantity = 5,
                                Unit = "g"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientChoiceByType(){TypeId = 1},
                                Quantity = 20,
                                Unit="g"
                            },                   
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientChoiceByType(){TypeId = 2},
                                Quantity = 20,
                                Unit="g"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientExternal(){IngredientName = "Water"},
                                Quantity = 51,
                                Unit="mL"
                            },                                                       
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientExternal(){IngredientName = "Preservative"},
                                Quantity = 4,
                                Unit=" g"
                            }                                                     
                        },
                        DefaultQuantity = 100,
                        DefaultUnit = "mL",
                        Steps = new System.Collections.ObjectModel.ObservableCollection<RecipeStep>()
                        {
                            new RecipeStep
                            {
                                // Same six steps as Id 10.
                                StepNumber = 1,
                                Description = "Pour the oil in the glass mixing pot"
                            },
                            new RecipeStep
                            {
                                StepNumber = 2,
                                Description = "Add the emulsifier"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 3,
                                Description = "Add the floral water"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 4,
                                Description = "Pour the water in the back tank."
                            },  
                            new RecipeStep
                            {
                                StepNumber = 5,
                                Description = "Let EvlaNo start its magic!"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 6,
                                Description = "Add the preservative"
                            },                                                    
                        }, 
                        Difficulty = RecipeDifficulty.Moyen                                               
                    });

                    // One of two entries that use a ChoiceByType slot with TypeId 3; the other is
                    // Deodorant. DefaultQuantity is 30 mL, against listed figures of 2 + 15 + 15 +
                    // 0.5 = 32.5 plus 6 in a drop unit.
                    recipesList.Add(new Recipe
                    {  
                        Id = 12,
                        Name = "Hair wax",
                        Content = "This recipe is still being validated. Just a bit of patience until we get all the test results back!\nPraesent consequat quam id justo aliquet, at viverra purus euismod. Nunc finibus tempor risus blandit consectetur. Vivamus ut commodo nisl, semper blandit eros. In enim augue, dapibus a eros vitae, tincidunt egestas nisl. Duis id velit elementum, ullamcorper lorem vitae, tincidunt est. Sed nec vestibulum tortor, ut suscipit nisi. Morbi semper vel massa et malesuada. Morbi sed malesuada diam. ",
                        TypeId = RecipeType.CleansingId,
                        Source = "rec_cire_coiffante.jpg",
                        PreparationTime = 20,
                        Ingredients = new System.Collections.ObjectModel.ObservableCollection<RecipeIngredientQuantity>()
                        {
                            new RecipeIngredientQuantity
                            {
                                // Imposed 23, choice slots with TypeId 1 and 3, and external
                                // Beeswax and Preservative. Deodorant has the same layout except
                                // for its third, external ingredient.
                                RecipeIngredient = new RecipeIngredientImposed(){IngredientId=23},
                                Quantity = 2,
                                Unit = "g"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientChoiceByType(){TypeId = 1},
                                Quantity = 15,
                                Unit="mL"
                            },                   
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientExternal(){IngredientName = "Beeswax"},
                                Quantity = 15,
                                Unit="mL"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientExternal(){IngredientName = "Preservative"},
                                Quantity = 6,
                                Unit=" gouttes"
                            },                                                       
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientChoiceByType(){TypeId = 3},
                                Quantity = 0.5,
                                Unit="g"
                            }                                                      
                        },
                        DefaultQuantity = 30,
                        DefaultUnit = "mL",
                        Steps = new System.Collections.ObjectModel.ObservableCollection<RecipeStep>()
                        {
                            new RecipeStep
                            {
                                // Five steps. The third Description is longer than the others, so
                                // a step view has to wrap text over several lines.
                                StepNumber = 1,
                                Description = "Verser l'huile dans le pot"
                            },
                            new RecipeStep
                            {
                                StepNumber = 2,
                                Description = "Ajouter la cire"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 3,
                                Description = "Introduire l'eau dans le réservoir arrière - Texte sans sens qui n'a pour seul but d'être affiché sur plusieurs lignes."
                            },  
                            new RecipeStep
                            {
                                StepNumber = 4,
                                Description = "Lancer la préparation par EvlaNo"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 5,
                                Description = "Ajouter le conservateur"
                            },                                                    
                        }, 
                        Difficulty = RecipeDifficulty.Moyen                                               
                    });

                    // PreparationTime is 31, the highest in the hair section, tied with Deodorant.
                    // Every ingredient is external, so this recipe refers to no catalogue
                    // ingredient by id or type.
                    recipesList.Add(new Recipe
                    {  
                        Id = 13,
                        Name = "Hair gel",
                        Content = "Try this all-natural hair gel! It only uses linseed and its fantastic properties. ",
                        TypeId = RecipeType.CleansingId,
                        Source = "rec_gel_coiffant.jpg",
                        PreparationTime = 31,
                        Ingredients = new System.Collections.ObjectModel.ObservableCollection<RecipeIngredientQuantity>()
                        {
                            new RecipeIngredientQuantity
                            {
                                // Three external ingredients only: 30 g + 300 mL + 4 g.
                                // DefaultQuantity is 100 mL, so the listed water alone is three
                                // times that amount.
                                RecipeIngredient = new RecipeIngredientExternal() {IngredientName = "Linseed"},
                                Quantity = 30,
                                Unit="g"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientExternal(){IngredientName = "Water"},
                                Quantity = 300,
                                Unit="mL"
                            },                   
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientExternal(){IngredientName = "Preservative"},
                                Quantity = 4,
                                Unit=" g"
                            }                                      
                        },
                        DefaultQuantity = 100,
                        DefaultUnit = "mL",
                        Steps = new System.Collections.ObjectModel.ObservableCollection<RecipeStep>()
                        {
                            new RecipeStep
                            {
                                // Five steps. Step 4 describes a manual filtering done after the
                                // appliance step.
                                StepNumber = 1,
                                Description = "Pour the linseed in the mixing jar"
                            },
                            new RecipeStep
                            {
                                StepNumber = 2,
                                Description = "Add water"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 3,
                                Description = "Let EvlaNo work its magic!"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 4,
                                Description = "Filter the gel through a clean sock"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 5,
                                Description = "Add the preservative"
                            },                                                    
                        }, 
                        Difficulty = RecipeDifficulty.Facile                                               
                    });
                // Ends the hair section.
                break;

                // Six entries, Ids 14 to 19.
                case RecipeType.BodyId:
                    // The ingredients, steps and Expert difficulty repeat Cleansing lotion (Id 1)
                    // exactly. Id, Name, Content and Source differ, and ConservationDaySpan is not
                    // set here, whereas Id 1 sets it to 45.
                    recipesList.Add(new Recipe
                    {  
                        Id = 14,
                        Name = "Body lotion",
                        Content = "Lorem ipsum dolor sit amet, consectetur adipiscing elit. Ut venenatis rutrum erat in tempus. \nSed mattis, urna ac ullamcorper congue, magna mauris efficitur orci, maximus condimentum sapien augue a arcu.\nPraesent consequat quam id justo aliquet, at viverra purus euismod. Nunc finibus tempor risus blandit consectetur. Vivamus ut commodo nisl, semper blandit eros. In enim augue, dapibus a eros vitae, tincidunt egestas nisl. Duis id velit elementum, ullamcorper lorem vitae, tincidunt est. Sed nec vestibulum tortor, ut suscipit nisi. Morbi semper vel massa et malesuada. Morbi sed malesuada diam. ",
                        TypeId = RecipeType.CleansingId,
                        Source = "rec_lait_hydratant.jpg",
                        PreparationTime = 14,
                        Ingredients = new System.Collections.ObjectModel.ObservableCollection<RecipeIngredientQuantity>()
                        {
                            new RecipeIngredientQuantity
                            {
                                // Same six ingredients and quantities as Id 1, including the 20
                                // drops of preservative and the 200 mL DefaultQuantity.
                                RecipeIngredient = new RecipeIngredientImposed(){IngredientId=19},
                                Quantity = 5,
                                Unit = "g"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientChoiceByType(){TypeId = 1},
                                Quantity = 70,
                                Unit="mL"
                            },                   
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientExternal(){IngredientName = "Water"},
                                Quantity = 80,
                                Unit="mL"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientExternal(){IngredientName = "Preservative"},
                                Quantity = 20,
                                Unit=" drops"
                            },                                                       
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientChoiceByType(){TypeId = 2},
                                Quantity = 40,
                                Unit="mL"
                            }, 
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientImposed(){IngredientId=21},
                                Quantity = 1,
                                Unit = "g"
                            }                                                          
                        },
                        DefaultQuantity = 200,
                        DefaultUnit = "mL",
                        Steps = new System.Collections.ObjectModel.ObservableCollection<RecipeStep>()
                        {
                            new RecipeStep
                            {
                                // Same six steps as Id 1. As with those, step 6 comes after the
                                // preservative step.
                                StepNumber = 1,
                                Description = "Pour the oil in the glass mixing pot"
                            },
                            new RecipeStep
                            {
                                StepNumber = 2,
                                Description = "Add the emulsifier"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 3,
                                Description = "Pour the water and the floral water in the back tank."
                            },  
                            new RecipeStep
                            {
                                StepNumber = 4,
                                Description = "Let EvlaNo start its magic!"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 5,
                                Description = "Add the preservative"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 6,
                                Description = "Add the gelling agent"
                            },                                                     
                        }, 
                        Difficulty = RecipeDifficulty.Expert                                               
                    });

                    // No water and no preservative. The three figures add to 50 + 40 + 10 = 100,
                    // the same as its DefaultQuantity of 100 g, although the beeswax is given in
                    // mL.
                    recipesList.Add(new Recipe
                    {  
                        Id = 15,
                        Name = "Body balm",
                        Content = "Lorem ipsum dolor sit amet, consectetur adipiscing elit. Ut venenatis rutrum erat in tempus. \nSed mattis, urna ac ullamcorper congue, magna mauris efficitur orci, maximus condimentum sapien augue a arcu.\nPraesent consequat quam id justo aliquet, at viverra purus euismod. Nunc finibus tempor risus blandit consectetur. Vivamus ut commodo nisl, semper blandit eros. In enim augue, dapibus a eros vitae, tincidunt egestas nisl. Duis id velit elementum, ullamcorper lorem vitae, tincidunt est. Sed nec vestibulum tortor, ut suscipit nisi. Morbi semper vel massa et malesuada. Morbi sed malesuada diam. ",
                        TypeId = RecipeType.CleansingId,
                        Source = "rec_baume.jpg",
                        PreparationTime = 10,
                        Ingredients = new System.Collections.ObjectModel.ObservableCollection<RecipeIngredientQuantity>()
                        {
                            new RecipeIngredientQuantity
                            {
                                // Imposed IngredientId 2, which also opens Lip balm and Lipstick,
                                // followed by a TypeId 1 choice slot and external Beeswax.
                                RecipeIngredient = new RecipeIngredientImposed(){IngredientId=2},
                                Quantity = 50,
                                Unit = "g"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientChoiceByType(){TypeId = 1},
                                Quantity = 40,
                                Unit="g"
                            },                   
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientExternal(){IngredientName = "Beeswax"},
                                Quantity = 10,
                                Unit="mL"
                            }                                              
                        },
                        DefaultQuantity = 100,
                        DefaultUnit = "g",
                        Steps = new System.Collections.ObjectModel.ObservableCollection<RecipeStep>()
                        {
                            new RecipeStep
                            {
                                // Five steps; the last one carries the cooling instruction. Lip
                                // balm repeats these five steps exactly.
                                StepNumber = 1,
                                Description = "Pour the cocoa butter"
                            },
                            new RecipeStep
                            {
                                StepNumber = 2,
                                Description = "Add the oil"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 3,
                                Description = "Add the beeswax."
                            },  
                            new RecipeStep
                            {
                                StepNumber = 4,
                                Description = "Let EvlaNo work its magic!"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 5,
                                Description = "Pour in your final container while still hot, and wait for at least 30 minutes for your balm to cool down."
                            },                                                     
                        }, 
                        Difficulty = RecipeDifficulty.Facile                                               
                    });

                    // Uses the same three ingredient kinds as Body balm, with figures 5 + 2 + 3 =
                    // 10, the same as its DefaultQuantity of 10 g. Source is the same file name as
                    // Body balm's, so both entries show the same image.
                    recipesList.Add(new Recipe
                    {  
                        Id = 16,
                        Name = "Lip balm",
                        Content = "Lorem ipsum dolor sit amet, consectetur adipiscing elit. Ut venenatis rutrum erat in tempus. \nSed mattis, urna ac ullamcorper congue, magna mauris efficitur orci, maximus condimentum sapien augue a arcu.\nPraesent consequat quam id justo aliquet, at viverra purus euismod. Nunc finibus tempor risus blandit consectetur. Vivamus ut commodo nisl, semper blandit eros. In enim augue, dapibus a eros vitae, tincidunt egestas nisl. Duis id velit elementum, ullamcorper lorem vitae, tincidunt est. Sed nec vestibulum tortor, ut suscipit nisi. Morbi semper vel massa et malesuada. Morbi sed malesuada diam. ",
                        TypeId = RecipeType.CleansingId,
                        Source = "rec_baume.jpg",
                        PreparationTime = 10,
                        Ingredients = new System.Collections.ObjectModel.ObservableCollection<RecipeIngredientQuantity>()
                        {
                            new RecipeIngredientQuantity
                            {
                                // The imposed/choice/beeswax proportions are 5:2:3 here against
                                // 50:40:10 in Body balm, so this entry is not simply Body balm
                                // scaled down.
                                RecipeIngredient = new RecipeIngredientImposed(){IngredientId=2},
                                Quantity = 5,
                                Unit = "g"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientChoiceByType(){TypeId = 1},
                                Quantity = 2,
                                Unit="g"
                            },                   
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientExternal(){IngredientName = "Beeswax"},
                                Quantity = 3,
                                Unit="mL"
                            }                                              
                        },
                        DefaultQuantity = 10,
                        DefaultUnit = "g",
                        Steps = new System.Collections.ObjectModel.ObservableCollection<RecipeStep>()
                        {
                            new RecipeStep
                            {
                                // Identical to Body balm's steps.
                                StepNumber = 1,
                                Description = "Pour the cocoa butter"
                            },
                            new RecipeStep
                            {
                                StepNumber = 2,
                                Description = "Add the oil"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 3,
                                Description = "Add the beeswax."
                            },  
                            new RecipeStep
                            {
                                StepNumber = 4,
                                Description = "Let EvlaNo work its magic!"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 5,
                                Description = "Pour in your final container while still hot, and wait for at least 30 minutes for your balm to cool down."
                            },                                                     
                        }, 
                        Difficulty = RecipeDifficulty.Facile                                               
                    });

                    // The ingredients and steps repeat the Shampoo entry (Id 8) exactly. Source is
                    // the same web address as Deodorant's, so those two entries show the same
                    // image.
                    recipesList.Add(new Recipe
                    {  
                        Id = 17,
                        Name = "Shower gel",
                        Content = "A soft, foamy and efficient cleaner - pick the scent you prefer amongst all available floral waters! ",
                        TypeId = RecipeType.CleansingId,
                        Source = "http://www.maker-site.example/wp-content/uploads/2018/02/cropped-LogoRondBlanc.png",
                        PreparationTime = 12,
                        Ingredients = new System.Collections.ObjectModel.ObservableCollection<RecipeIngredientQuantity>()
                        {
                            new RecipeIngredientQuantity
                            {
                                // Imposed 22 at 100 g, choice slots with TypeId 2 and 1, and
                                // external Water and Preservative. The figures are 210 g plus 20
                                // drops against 200 mL, as in Id 8.
                                RecipeIngredient = new RecipeIngredientImposed(){IngredientId=22},
                                Quantity = 100,
                                Unit = "g"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientChoiceByType(){TypeId = 2},
                                Quantity = 50,
                                Unit="g"
                            },                   
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientExternal(){IngredientName = "Water"},
                                Quantity = 50,
                                Unit="g"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientExternal(){IngredientName = "Preservative"},
                                Quantity = 20,
                                Unit=" drops"
                            },                                                       
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientChoiceByType(){TypeId = 1},
                                Quantity = 10,
                                Unit="g"
                            }                                                      
                        },
                        DefaultQuantity = 200,
                        DefaultUnit = "mL",
                        Steps = new System.Collections.ObjectModel.ObservableCollection<RecipeStep>()
                        {
                            new RecipeStep
                            {
                                // Same five steps as Shampoo.
                                StepNumber = 1,
                                Description = "Pour the surfactant"
                            },
                            new RecipeStep
                            {
                                StepNumber = 2,
                                Description = "Add the water"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 3,
                                Description = "Add the nourishing oil"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 4,
                                Description = "Mix it all gently"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 5,
                                Description = "Add the preservative"
                            },
                        }, 
                        Difficulty = RecipeDifficulty.Facile                                                
                    });

                    // DefaultUnit is g. Its figures, 10 + 15 + 15 + 5 + 0.5 = 45.5 g, are measured
                    // against a DefaultQuantity of 50 g.
                    recipesList.Add(new Recipe
                    {  
                        Id = 18,
                        Name = "Toothpaste",
                        Content = "Did you know people used to just use baking soda instead of toothpaste? If you would like to try a healthy and natural option, have a go at this recipe. Lemon or peppermint waters are good ingredients to test tastewise.  ",
                        TypeId = RecipeType.CleansingId,
                        Source = "rec_dentifrice.jpg",
                        PreparationTime = 10,
                        Ingredients = new System.Collections.ObjectModel.ObservableCollection<RecipeIngredientQuantity>()
                        {
                            new RecipeIngredientQuantity
                            {
                                // Two imposed ids, 16 and 23, plus three external ingredients and
                                // no choice slot. IngredientId 16 appears only in this entry.
                                RecipeIngredient = new RecipeIngredientImposed(){IngredientId=16},
                                Quantity = 10,
                                Unit = "g"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientImposed(){IngredientId=23},
                                Quantity = 15,
                                Unit="g"
                            },                                     
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientExternal(){IngredientName = "Water"},
                                Quantity = 15,
                                Unit="g"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientExternal(){IngredientName = "Baking soda"},
                                Quantity = 5,
                                Unit=" g"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientExternal(){IngredientName = "Preservative"},
                                Quantity = 0.5,
                                Unit="g"
                            },
                        },
                        DefaultQuantity = 50,
                        DefaultUnit = "g",
                        Steps = new System.Collections.ObjectModel.ObservableCollection<RecipeStep>()
                        {
                            new RecipeStep
                            {
                                // Five steps numbered 1 to 5, with Descriptions as given here.
                                StepNumber = 1,
                                Description = "Step 1"
                            },
                            new RecipeStep
                            {
                                StepNumber = 2,
                                Description = "Step 2"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 3,
                                Description = "Step 3"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 4,
                                Description = "Step 4"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 5,
                                Description = "Add the preservative"
                            },
                        }, 
                        Difficulty = RecipeDifficulty.Facile                                                
                    });

                    // Source matches Shower gel's. The ingredient layout follows Hair wax, and
                    // DefaultQuantity is 30 mL in both.
                    recipesList.Add(new Recipe
                    {  
                        Id = 19,
                        Name = "Deodorant",
                        Content = "Please be patient while we validate this product's recipe! ",
                        TypeId = RecipeType.CleansingId,
                        Source = "http://www.maker-site.example/wp-content/uploads/2018/02/cropped-LogoRondBlanc.png",
                        PreparationTime = 31,
                        Ingredients = new System.Collections.ObjectModel.ObservableCollection<RecipeIngredientQuantity>()
                        {
                            new RecipeIngredientQuantity
                            {
                                // Imposed 23, a TypeId 1 choice slot, an external ingredient in
                                // third place, Preservative in drops, and a TypeId 3 choice slot
                                // of 0.5 g.
                                RecipeIngredient = new RecipeIngredientImposed(){IngredientId=23},
                                Quantity = 2,
                                Unit = "g"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientChoiceByType(){TypeId = 1},
                                Quantity = 15,
                                Unit="mL"
                            },                   
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientExternal(){IngredientName = "Eau minérale"},
                                Quantity = 15,
                                Unit="mL"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientExternal(){IngredientName = "Preservative"},
                                Quantity = 6,
                                Unit=" drops"
                            },                                                       
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientChoiceByType(){TypeId = 3},
                                Quantity = 0.5,
                                Unit="g"
                            }                                                      
                        },
                        DefaultQuantity = 30,
                        DefaultUnit = "mL",
                        Steps = new System.Collections.ObjectModel.ObservableCollection<RecipeStep>()
                        {
                            new RecipeStep
                            {
                                // Five steps numbered 1 to 5.
                                StepNumber = 1,
                                Description = "Step 1"
                            },
                            new RecipeStep
                            {
                                StepNumber = 2,
                                Description = "Step 2"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 3,
                                Description = "Step 3"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 4,
                                Description = "Go EvlaNo Go!"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 5,
                                Description = "Final step"
                            },
                        }, 
                        Difficulty = RecipeDifficulty.Moyen                                                
                    });
                // Ends the body section.
                break;

                // Three entries, Ids 26 to 28; this is the last case label.
                case RecipeType.MakeupId:
                    // The longest ingredient list in the catalogue, with eight ingredients. It is
                    // Light cream's list plus imposed ids 26 and 27 at 1 g each, so it adds to 5 +
                    // 10 + 20 + 56 + 1 + 1 + 5 + 4 = 102 against a DefaultQuantity of 100 mL.
                    recipesList.Add(new Recipe
                    {
                        Id = 26,
                        Name = "Foundation",
                        Content = "With this homemade foundation, fine tune the color yourself to find your perfect match! With all natural ingredients, it will take good care of your skin as well as make you look radiant. \nPraesent consequat quam id justo aliquet, at viverra purus euismod. Nunc finibus tempor risus blandit consectetur. Vivamus ut commodo nisl, semper blandit eros. In enim augue, dapibus a eros vitae, tincidunt egestas nisl. Duis id velit elementum, ullamcorper lorem vitae, tincidunt est. Sed nec vestibulum tortor, ut suscipit nisi. Morbi semper vel massa et malesuada. Morbi sed malesuada diam. ",
                        TypeId = RecipeType.CleansingId,
                        Source = "foundation.jpg",
                        PreparationTime = 25,
                        Ingredients = new System.Collections.ObjectModel.ObservableCollection<RecipeIngredientQuantity>()
                        {
                            new RecipeIngredientQuantity
                            {
                                // The order is Light cream's, with the two extra imposed
                                // ingredients (26 and 27) placed before imposed 23. IngredientId
                                // 27 appears again in Lipstick and Lip gloss.
                                RecipeIngredient = new RecipeIngredientImposed(){IngredientId=19},
                                Quantity = 5,
                                Unit = "g"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientChoiceByType(){TypeId = 1},
                                Quantity = 10,
                                Unit="g"
                            },                   
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientChoiceByType(){TypeId = 2},
                                Quantity = 20,
                                Unit="g"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientExternal(){IngredientName = "Water"},
                                Quantity = 56,
                                Unit="mL"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientImposed(){IngredientId=26},
                                Quantity = 1,
                                Unit = "g"
                            },                                                       
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientImposed(){IngredientId=27},
                                Quantity = 1,
                                Unit = "g"
                            },                                                      
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientImposed(){IngredientId=23},
                                Quantity = 5,
                                Unit = "g"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientExternal(){IngredientName = "Preservative"},
                                Quantity = 4,
                                Unit=" g"
                            }                                                      
                        },
                        DefaultQuantity = 100,
                        DefaultUnit = "mL",
                        Steps = new System.Collections.ObjectModel.ObservableCollection<RecipeStep>()
                        {
                            new RecipeStep
                            {
                                // Seven steps. The first six repeat Conditionner's, and a seventh
                                // adds the color mixing.
                                StepNumber = 1,
                                Description = "Pour the oil in the glass mixing pot"
                            },
                            new RecipeStep
                            {
                                StepNumber = 2,
                                Description = "Add the emulsifier"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 3,
                                Description = "Add the floral water"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 4,
                                Description = "Pour the water in the back tank."
                            },  
                            new RecipeStep
                            {
                                StepNumber = 5,
                                Description = "Let EvlaNo start its magic!"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 6,
                                Description = "Add the preservative"
                            }, 
                            new RecipeStep
                            {
                                StepNumber = 7,
                                Description = "Mix the oxides with the glycerine in a side bowl to find the perfect color for you. Then add it to the mix to create your very own foundation"
                            },                                                     
                        }, 
                        Difficulty = RecipeDifficulty.Moyen                                               
                    });

                    // Lip balm's three ingredients plus imposed 27 and 29 at 0.1 g each. That
                    // gives 5 + 2 + 3 + 0.1 + 0.1 = 10.2 g against 10 g; as doubles, the 0.1
                    // values are not exact, so a computed total may show tiny rounding.
                    recipesList.Add(new Recipe
                    {
                        Id = 27,
                        Name = "Lipstick",
                        Content = "Lorem ipsum dolor sit amet, consectetur adipiscing elit. Ut venenatis rutrum erat in tempus. \nSed mattis, urna ac ullamcorper congue, magna mauris efficitur orci, maximus condimentum sapien augue a arcu.\nPraesent consequat quam id justo aliquet, at viverra purus euismod. Nunc finibus tempor risus blandit consectetur. Vivamus ut commodo nisl, semper blandit eros. In enim augue, dapibus a eros vitae, tincidunt egestas nisl. Duis id velit elementum, ullamcorper lorem vitae, tincidunt est. Sed nec vestibulum tortor, ut suscipit nisi. Morbi semper vel massa et malesuada. Morbi sed malesuada diam. ",
                        TypeId = RecipeType.CleansingId,
                        Source = "lipstick.jpg",
                        PreparationTime = 15,
                        Ingredients = new System.Collections.ObjectModel.ObservableCollection<RecipeIngredientQuantity>()
                        {
                            new RecipeIngredientQuantity
                            {
                                // Imposed 2, a TypeId 1 choice slot, external Beeswax, then
                                // imposed 27 and 29. IngredientId 29 appears here and in Lip gloss
                                // only.
                                RecipeIngredient = new RecipeIngredientImposed(){IngredientId=2},
                                Quantity = 5,
                                Unit = "g"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientChoiceByType(){TypeId = 1},
                                Quantity = 2,
                                Unit="g"
                            },                   
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientExternal(){IngredientName = "Beeswax"},
                                Quantity = 3,
                                Unit="mL"
                            },                                                     
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientImposed(){IngredientId=27},
                                Quantity = 0.1,
                                Unit = "g"
                            },                                                       
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientImposed(){IngredientId=29},
                                Quantity = 0.1,
                                Unit="g"
                            }                                                      
                        },
                        DefaultQuantity = 10,
                        DefaultUnit = "g",
                        Steps = new System.Collections.ObjectModel.ObservableCollection<RecipeStep>()
                        {
                            new RecipeStep
                            {
                                // Six steps: Lip balm's five, with the oxide step inserted as
                                // number 5 and the cooling step moved to 6.
                                StepNumber = 1,
                                Description = "Pour the cocoa butter"
                            },
                            new RecipeStep
                            {
                                StepNumber = 2,
                                Description = "Add the oil"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 3,
                                Description = "Add the beeswax."
                            },  
                            new RecipeStep
                            {
                                StepNumber = 4,
                                Description = "Let EvlaNo work its magic!"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 5,
                                Description = "Add the oxides until you get the color you want."
                            },  
                            new RecipeStep
                            {
                                StepNumber = 6,
                                Description = "Pour in your final container while still hot, and wait for at least 30 minutes for your balm to cool down."
                            },                                                     
                        }, 
                        Difficulty = RecipeDifficulty.Facile                                               
                    });

                    // Replaces the imposed IngredientId 2 used by Lipstick with an external named
                    // oil, and gives beeswax in g rather than mL. The figures add to 6 + 2 + 0.5 +
                    // 0.1 + 0.1 = 8.7 g against a DefaultQuantity of 10 g.
                    recipesList.Add(new Recipe
                    {  
                        Id = 28,
                        Name = "Lip gloss",
                        Content = "The perfect shade for the perfect lips: it's now in your hands! Ut venenatis rutrum erat in tempus. \nSed mattis, urna ac ullamcorper congue, magna mauris efficitur orci, maximus condimentum sapien augue a arcu.\nPraesent consequat quam id justo aliquet, at viverra purus euismod. Nunc finibus tempor risus blandit consectetur. Vivamus ut commodo nisl, semper blandit eros. In enim augue, dapibus a eros vitae, tincidunt egestas nisl. Duis id velit elementum, ullamcorper lorem vitae, tincidunt est. Sed nec vestibulum tortor, ut suscipit nisi. Morbi semper vel massa et malesuada. Morbi sed malesuada diam. ",
                        TypeId = RecipeType.CleansingId,
                        Source = "lipgloss.jpg",
                        PreparationTime = 15,
                        Ingredients = new System.Collections.ObjectModel.ObservableCollection<RecipeIngredientQuantity>()
                        {
                            new RecipeIngredientQuantity
                            {
                                // The first ingredient is external, so no imposed id sits at the
                                // head of this list. The two imposed oxide ids, 27 and 29, follow
                                // at 0.1 g each.
                                RecipeIngredient = new RecipeIngredientExternal(){IngredientName = "Coconut oil"},
                                Quantity = 6,
                                Unit = "g"
                            },
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientChoiceByType(){TypeId = 1},
                                Quantity = 2,
                                Unit="g"
                            },                   
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientExternal(){IngredientName = "Beeswax"},
                                Quantity = 0.5,
                                Unit="g"
                            },                                                     
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientImposed(){IngredientId=27},
                                Quantity = 0.1,
                                Unit = "g"
                            },                                                       
                            new RecipeIngredientQuantity
                            {
                                RecipeIngredient = new RecipeIngredientImposed(){IngredientId=29},
                                Quantity = 0.1,
                                Unit="g"
                            }                                                      
                        },
                        DefaultQuantity = 10,
                        DefaultUnit = "g",
                        Steps = new System.Collections.ObjectModel.ObservableCollection<RecipeStep>()
                        {
                            new RecipeStep
                            {
                                // Same six step slots as Lipstick; only the first Description
                                // differs.
                                StepNumber = 1,
                                Description = "Pour the coconut oil"
                            },
                            new RecipeStep
                            {
                                StepNumber = 2,
                                Description = "Add the oil"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 3,
                                Description = "Add the beeswax."
                            },  
                            new RecipeStep
                            {
                                StepNumber = 4,
                                Description = "Let EvlaNo work its magic!"
                            },  
                            new RecipeStep
                            {
                                StepNumber = 5,
                                Description = "Add the oxides until you get the color you want."
                            },  
                            new RecipeStep
                            {
                                StepNumber = 6,
                                Description = "Pour in your final container while still hot, and wait for at least 30 minutes for your balm to cool down."
                            },                                                     
                        }, 
                        Difficulty = RecipeDifficulty.Facile                                               
                    });
                // Ends the makeup section and the switch. Any id that matched no label reaches the
                // return with the list still empty.
                break;                
            }

            // Never null: the list is either filled by one case or left empty.
            return recipesList;
        }

        /// <summary>
        /// Searches every recipe GetAllRecipes returns, with custom recipes included for a
        /// connected user, and sorts the result by Name. A blank query returns the whole sorted
        /// list. Otherwise only recipes whose normalized Name contains the normalized query are
        /// kept. Sorting uses the default string comparer, which follows the current culture.
        /// Example: "Body balm" comes before "Body lotion" because "b" sorts before "l" at the
        /// first character where they differ.
        /// </summary>
        public async Task<List<Recipe>> SearchRecipes(string searchText)
        {
            // Always passes true, so a connected user's custom recipes are searchable. Each search
            // rebuilds the whole catalogue and calls both user services once for every type.
            var allRecipes = await GetAllRecipes(true);

            // Null, empty and whitespace-only text all count as no filter.
            if (string.IsNullOrWhiteSpace(searchText))
            {
                // Enumerable.OrderBy is a stable sort, so recipes with equal names keep their
                // order from GetAllRecipes, where each type's customs come before that type's
                // catalogue entries.
                return allRecipes.OrderBy(m => m.Name).ToList();
            }
            else
            {
                // The query is normalized once, before filtering, with the same extension that is
                // applied to each Name below, so both sides are compared in the same form. The
                // Contains that follows is ordinal, so any difference the normalization leaves
                // still causes a mismatch.
                searchText = searchText.RemoveDiacriticsAndCase();
                // A null recipe or a recipe with a null Name is dropped rather than causing an
                // exception. A match can sit anywhere in the name. Example: a query that
                // normalizes to "cream" keeps both "Light cream" and "Rich cream" as long as their
                // normalized names still contain "cream". The filtered list is then sorted the
                // same way as the blank-query branch.
                return allRecipes.Where(
                        x => x != null &&
                        x.Name != null &&
                        x.Name.RemoveDiacriticsAndCase().Contains(searchText)
                    ).ToList()
                     .OrderBy(m => m.Name).ToList();
            }
        }

        /// <summary>
        /// Joins six per-type lists in a fixed order: cleansing, hair, body, makeup, perfume,
        /// shaving. The calls are awaited one after another, not concurrently, so each type's
        /// favorite update and custom fetch finishes before the next type starts. The four labelled
        /// cases hold 20 catalogue recipes (6 + 5 + 6 + 3).
        /// </summary>
        public async Task<List<Recipe>> GetAllRecipes(bool withCustoms)
        {
            // A new list for each call, filled only by the AddRange calls below.
            var allRecipes = new List<Recipe>();

            // AddRange depends on a non-null argument, which the public GetRecipesByType
            // guarantees by turning any null into an empty list.
            allRecipes.AddRange(await GetRecipesByType(RecipeType.CleansingId, withCustoms));
            allRecipes.AddRange(await GetRecipesByType(RecipeType.HairId, withCustoms));
            allRecipes.AddRange(await GetRecipesByType(RecipeType.BodyId, withCustoms));
            allRecipes.AddRange(await GetRecipesByType(RecipeType.MakeupId, withCustoms));
            // No case label in the private overload names PerfumeId. Unless its value equals one
            // of the labelled ids, this adds only custom recipes, and only for a connected user
            // with withCustoms true.
            allRecipes.AddRange(await GetRecipesByType(RecipeType.PerfumeId, withCustoms));
            // The same holds for ShavingId: no case label of its own, so with a disconnected user
            // or withCustoms false this contributes nothing unless its value equals a labelled id.
            allRecipes.AddRange(await GetRecipesByType(RecipeType.ShavingId, withCustoms));

            // Nothing is deduplicated or sorted here. SearchRecipes does the sorting, and other
            // callers get the type order written above.
            return allRecipes;
        }

        /// <summary>
        /// Returns the user's custom recipes followed by the favorite service's list, with no
        /// catalogue entries. Unlike GetRecipesByType, it does not check IsConnected and does not
        /// replace null. AddRange throws ArgumentNullException if either service returns null, and
        /// a recipe that both services return appears twice.
        /// </summary>
        public async Task<List<Recipe>> GetMyOwnRecipes()
        {
            // A new list for each call, so callers may change it freely.
            var myOwnRecipes = new List<Recipe>();

            // The parameterless overload is called here with no type id, unlike the per-type call
            // in GetRecipesByType.
            myOwnRecipes.AddRange(await _customRecipeService.GetCustomRecipes());

            // Appended after the customs, so the custom recipes always come first in the result.
            // The recipes from this call are used as returned, and UpdateRelevantProperty is not
            // called on them here.
            myOwnRecipes.AddRange(await _favoriteRecipeService.GetRelevantsItems());

            // Returned without sorting; the order is the customs in service order, then the
            // favorites in service order.
            return myOwnRecipes;
        }
    }
}
