/*
 * Serves a fixed in-memory catalogue of ingredients through the IIngredientService contract, so
 * the app can run without a remote data source. GetIngredientsByTypeMocked builds a fresh list for
 * one of five type ids, and GetIngredientsByType is the single entry point that wraps it: it
 * replaces a null result with an empty list and, when the user is connected, lets the favourite
 * and blacklist services mark each ingredient. Every other lookup (by id, by name, search, whole
 * catalogue) goes through GetIngredientsByType, so they all see the same per-user marks and all
 * rebuild the data on each call. The three collaborating services are resolved once from the
 * application's Autofac container in the constructor and shared by all later calls.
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
    /// Implements IIngredientService with hard-coded data. No state is cached between calls: each
    /// query recreates the Ingredient objects, so changes a caller makes to a returned ingredient
    /// are not seen by later queries.
    /// </summary>
    public class MockIngredientService : IIngredientService
    {
        /// <summary>
        /// Supplies IsConnected, which decides whether per-user favourite and blacklist marks are
        /// applied in GetIngredientsByType.
        /// </summary>
        private IUserService _userService;
        /// <summary>
        /// Marks favourite ingredients on fetched lists and, in GetMyOwnIngredients, is the only
        /// source of the user's own ingredients.
        /// </summary>
        private IFavoriteIngredientService _favoriteIngredientService;
        /// <summary>
        /// Marks blacklisted ingredients on fetched lists, always after the favourite service has
        /// run.
        /// </summary>
        private IBlacklistedIngredientService _blacklistedIngredientService;

        /// <summary>
        /// Resolves its dependencies eagerly, so App.Container must already be built with all three
        /// services registered before this class is created; otherwise construction fails and no
        /// instance exists.
        /// </summary>
        public MockIngredientService()
        {
            // Resolved first; the user service is needed by every call to GetIngredientsByType to
            // check the connection state.
            _userService = App.Container.Resolve<IUserService>();
            // Each dependency is checked right after it is resolved, so the first missing one
            // stops construction and the later ones are not resolved.
            if (_userService == null)
            {
                // The message text names a different lookup mechanism than the Autofac call above;
                // it is only a label for which dependency was missing.
                throw new Exception("MockIngredientService creation error : Mvx.GetSingleton<IUserService>() is null");
            }

            // Resolved second; shared by the per-type marking step and by GetMyOwnIngredients.
            _favoriteIngredientService = App.Container.Resolve<IFavoriteIngredientService>();
            // Same guard as for the user service: a null here aborts construction before the
            // blacklist service is looked up.
            if (_favoriteIngredientService == null)
            {
                // Thrown as a plain Exception, so callers cannot tell the three failures apart
                // except by message text.
                throw new Exception("MockIngredientService creation error : Mvx.GetSingleton<IFavoriteIngredientService>() is null");
            }

            // Resolved last; only used while marking lists in GetIngredientsByType.
            _blacklistedIngredientService = App.Container.Resolve<IBlacklistedIngredientService>();
            // After this check passes, all three fields are non-null, which the public methods
            // rely on without checking again.
            if (_blacklistedIngredientService == null)
            {
                // Construction ends here on failure; the two fields already set are discarded with
                // the partly built object.
                throw new Exception("MockIngredientService creation error : Mvx.GetSingleton<IBlacklistedIngredientService>() is null");
            }
        }

        /// <summary>
        /// Returns the ingredients of one type, never null. For ids 1 to 5 it returns the catalogue
        /// list for that type; for any other id, such as 0 or 6, it returns an empty list. Every
        /// other lookup in this class is built on this method, so connected users always get marked
        /// data.
        /// </summary>
        public async Task<List<Ingredient>> GetIngredientsByType(int ingredientTypeId)
        {
            // The mocked source returns null for unknown type ids; the null-coalescing fallback
            // turns that into an empty list, so callers such as GetAllIngredients can pass the
            // result to AddRange and loop over it without null checks.
            var ingredientsList = await GetIngredientsByTypeMocked(ingredientTypeId) ?? new List<Ingredient>();

            // Marks are applied only for a connected user; when disconnected, the list is returned
            // exactly as the mock built it.
            if (_userService.IsConnected)
            {
                // Updates the ingredients of this freshly built list in place, so the marks are
                // attached to the very objects returned below.
                await _favoriteIngredientService.UpdateRelevantProperty(ingredientsList);
                // Runs after the favourite pass and works on the same list; both passes are
                // awaited one after the other, never in parallel.
                await _blacklistedIngredientService.UpdateRelevantProperty(ingredientsList);
            }

            // The list is newly allocated on each call, so callers may add to or sort it without
            // affecting other callers.
            return ingredientsList;
        }

        /// <summary>
        /// Catalogue source keyed by type id. Each case builds new objects whose TypeId equals the
        /// case value and whose Id values belong only to that case: type 1 uses 1 to 6, type 2 uses
        /// 7 to 12, type 3 uses 13 to 18, type 4 uses 19, 21, 22 and 23, and type 5 uses 25 to 30.
        /// GetIngredientById depends on ids being unique across all types.
        /// </summary>
        private async Task<List<Ingredient>> GetIngredientsByTypeMocked(int ingredientTypeId)
        {
            // Awaiting an already completed task continues synchronously, so the whole method runs
            // on the caller's thread and the returned task is already complete.
            await Task.FromResult(0);

            // Only the literal ids 1 to 5 have data; the default branch returns null, which the
            // public wrapper converts to an empty list.
            switch (ingredientTypeId)
            {
                // Type 1 holds six oils and butters. Only the first entry sets SaleOk and Price;
                // the others leave those two properties unset, so any sale or price logic sees
                // their default values.
                case 1:
                    // Object initialisers set only the listed properties. Properties,
                    // Contraindication and PrecautionsForUse are set to null in every entry of
                    // every case, so code that shows them must handle null.
                    return new List<Ingredient>
                    {
                        new Ingredient()
                        {
                            // Source holds either an absolute image address or a bare file name,
                            // as in the later entries; code that loads images must handle both
                            // forms.
                            Id = 1,
                            CommercialName = "Huile de chanvre",
                            TechnicalName = "Hemp oil",
                            Description = "De son nom latin Cannabis sativa, le chanvre a des propriétés protectrices et régénérantes idéales pour les peaux sèches ou matures. \nSur les cheveux, elle apporte brillance et lissage. \nSeule, elle s'utilise comme huile de massage grâce à son toucher sec. \nEn tant qu'ingrédient, elle vous permettra de réaliser des crèmes réparatrices ou des shampoings brillance par exemple.",
                            TypeId = 1,
                            Source = "https://www.fabellashop.com/wp-content/uploads/2015/03/huile-vegetale-de-chanvre.jpg",
                            Origin = "Bretagne",
                            Certification = "Bio",
                            Properties = null,
                            Contraindication = null,
                            PrecautionsForUse = null,
                            SaleOk = true,
                            Price = 15.00f
                        },
                        new Ingredient()
                        {
                            Id = 2,
                            CommercialName = "Beurre de cacao",
                            TechnicalName = "Cocoa butter",
                            Description = "Fan de chocolat? Vous allez craquer pour le beurre de cacao et son odeur délicieuse! \nSolide à température ambiante, il est facile à manipuler. \nIl peut s'utiliser comme ingrédient en cuisine... mais également dans vos recettes de baumes ou de crèmes riches. ",
                            TypeId = 1,
                            Source = "https://www.stylbio.fr/img/cms/images/beurre-cacao.jpg",
                            Origin = "Réunion",
                            Certification = "Bio",
                            Properties = null,
                            Contraindication = null,
                            PrecautionsForUse = null
                        },
                        new Ingredient()
                        {
                            Id = 3,
                            CommercialName = "Huile de jojoba",
                            TechnicalName = "Jojoba oil",
                            Description = "Cette huile a un petit nom: \"l'or du désert\". Elle est extraite des graines de jojoba, arbuste qui pousse dans les lieux arides.  " +
                            " Sa consistance à effet de cire, lui donnent une douceur appréciée, très agréable à utiliser en massage, elle pénètre bien dans la peau, sans laisser de film gras mais forme une pellicule protectrice anti-dessèchement. \n" +
                            "Ses propriétés anti-inflammatoires sont utiles aux crèmes de soins. " +
                            "Riche en esters cireux, sa composition proche de celle du sébum en font une précieuse alliée pour l'entretien et la beauté des cheveux en régulant la sécrétion de sébum. " +
                            "\nElle convient bien aux peaux grasses. Seule, elle peut s'utiliser comme huile de soin. En tant qu'ingrédient, elle s'utilise dans vos laits et crèmes.",
                            TypeId = 1,
                            Source = "https://www.lessentieldejulien.com/wp-content/uploads/2011/11/simmondsia-huile.jpg",
                            Origin = "Argentine",
                            Certification = "Bio",
                            Properties = null,
                            Contraindication = null,
                            PrecautionsForUse = null
                        },
                        new Ingredient()
                        {
                            Id = 4,
                            CommercialName = "Huile d'amande douce",
                            TechnicalName = "Sweet almond",
                            Description = "C'est l'huile de référence pour les soins de la peau. " +
                            "Onctueuse et douce, elle est riche en vitamines A et E et en protéines, elle est nourrissante. Elle est recommandée pour les peaux sèches et irritées tout en convenant parfaitement bien aux peaux grasses. " +
                            "\nElle constitue l'une des meilleure bases pour les crèmes, les produits nettoyants, les huiles de bain. ",
                            TypeId = 1,
                            Source = "https://fac.img.pmdstatic.net/fit/http.3A.2F.2Fwww.2Efemmeactuelle.2Efr.2Fvar.2Ffemmeactuelle.2Fstorage.2Fimages.2Fsante.2" +
                            "Fmedecine-douce.2Fhuile-amande-douce-23565.2F13606615-1-fre-FR.2Fhuile-d-amande-douce-ses-5-vertus-sante." +
                            "2Ejpg/600x450/quality/80/crop-from/center/huile-d-amande-douce-ses-5-vertus-sante.jpeg",
                            Origin = "Espagne",
                            Certification = "Bio",
                            Properties = null,
                            Contraindication = null,
                            PrecautionsForUse = null
                        },
                        new Ingredient()
                        {
                            Id = 5,
                            CommercialName = "Huile d'argan",
                            TechnicalName = "Argan oil",
                            Description = "Cette huile très fine est produite au Maroc, extraite des amendons de l'arganier. " +
                            "La moitié de ses acides gras sont des béta-carotènes (précurseurs de la vitamine A) qui lui confèrent d'exceptionnelles propriétés régénératrices de la peau. Particulièrement riche en vitamine E (tocophérols), elle est anti-oxydante. \n" +
                            "Nourrissante, fortifiante, assouplissante, protectrice des agressions extérieures c'est presque une huile miraculeuse pour les peaux dévitalisées. ",
                            TypeId = 1,
                            Source = "http://cdn3-doctissimo.ladmedia.fr/var/doctissimo/storage/images/media/images/huile-d-argan2/2024234-1-fre-FR/Huile-d-argan.jpg",
                            Origin = "Maroc",
                            Certification = "Bio",
                            Properties = null,
                            Contraindication = null,
                            PrecautionsForUse = null
                        },
                        new Ingredient()
                        {
                            Id = 6,
                            CommercialName = "Huile de sésame",
                            TechnicalName = "Sesame oil",
                            Description = "Riche en acides gras et en antioxydants, l'huile de sésame participe à la régénération cellulaire. Apaisante et nourrissante, elle s'utilise sur la peau comme sur les cheveux. " +
                            "La vitamine E, la lécithine et la sésamoline sont autant d'antioxydants naturels qui entrent dans la composition de l'huile de sésame et vont donc protéger la peau du vieillissement cutané, " +
                            "particulièrement en cas d'exposition au soleil. Elle convient tout particulièrement aux peaux irritées ou desséchées, et en soin anti-âge. ",
                            TypeId = 1,
                            Source = "ing_sesameoil.png",
                            Origin = "Mali",
                            Certification = "Bio Equitable",
                            Properties = null,
                            Contraindication = null,
                            PrecautionsForUse = null
                        }
                    };

                // Type 2 holds six floral waters with ids 7 to 12, continuing directly after type
                // 1.
                case 2:
                    // Every entry here has a bare file name as Source, so image loading for this
                    // type depends on files bundled with the app.
                    return new List<Ingredient>
                    {
                        new Ingredient()
                        {
                            // Fields not listed in the initialiser, such as SaleOk and Price, keep
                            // their defaults for every entry of this type.
                            Id = 7,
                            CommercialName = "Hamamelis",
                            TechnicalName = "Hamamelis water",
                            Description = "Cette eau florale obtenue par distillation des fleurs d'hamamelis, a une odeur fraîche se rapprochant de celle de la rose. Elle peut s'utiliser seule comme brume rafraichissante et calmante, ou entrer dans la composition de vos crèmes, laits ou déodorants par exemple " ,
                            TypeId = 2,
                            Source = "ing_hamamelis.jpg",
                            Origin = "France",
                            Certification = "Bio",
                            Properties = null,
                            Contraindication = null,
                            PrecautionsForUse = null
                        },
                        new Ingredient()
                        {
                            Id = 8,
                            CommercialName = "Bleuet",
                            TechnicalName = "Cornflower Water",
                            Description = "L'eau de bleuet est réputée décongestionnante et pourrait devenir votre alliée \"beaux yeux\"... si vous appréciez son odeur très particulière! ",
                            TypeId = 2,
                            Source = "ing_bleuet.jpg",
                            Origin = "France",
                            Certification = "Bio",
                            Properties = null,
                            Contraindication = null,
                            PrecautionsForUse = null
                        },
                        new Ingredient()
                        {
                            Id = 9,
                            CommercialName = "Fleur d'oranger",
                            TechnicalName = "Orange blossom water",
                            Description = "Nous sommes fan de son odeur sucrée et envoutante! Vous l'avez peut être déjà utilisée en cuisine: découvrez donc l'eau de fleur d'oranger de qualité cosmétique! ",
                            TypeId = 2,
                            Source = "ing_oranger.jpg",
                            Origin = "Maghreb",
                            Certification = "Bio",
                            Properties = null,
                            Contraindication = null,
                            PrecautionsForUse = null
                        },
                        new Ingredient()
                        {
                            Id = 10,
                            CommercialName = "Lavande",
                            TechnicalName = "Lavender water",
                            Description = "Qui ne connait pas l'odeur de la lavande? Elle s'associe à des souvenirs de vacances, de soleil, ou de placard de grand-mère! Cette eau florale sera parfaite pour vos shampoings par exemple, et s'utilise également pour les enfants (il parait même qu'elle fait fuir les poux!). ",
                            TypeId = 2,
                            Source = "ing_lavande.jpg",
                            Origin = "Provence",
                            Certification = "Bio",
                            Properties = null,
                            Contraindication = null,
                            PrecautionsForUse = null
                        },
                        new Ingredient()
                        {
                            Id = 11,
                            CommercialName = "Menthe poivrée",
                            TechnicalName = "Peppermint water",
                            Description = "Obtenue par distillation à l'eau claire de feuilles de menthe, cette eau s'est chargée de tous ses arômes frais. Pour un dentifrice au goût de menthe, vous avez trouvé ici l'ingrédient idéal!",
                            TypeId = 2,
                            Source = "ing_menthe.jpg",
                            Origin = "France",
                            Certification = "Bio",
                            Properties = null,
                            Contraindication = null,
                            PrecautionsForUse = null
                        },
                        new Ingredient()
                        {
                            Id = 12,
                            CommercialName = "Rose",
                            TechnicalName = "Rose water",
                            Description = "’eau florale (ou hydrolat) de rose est le produit phare de la cosmétique. Il est obtenu en distillant des pétales de rose : la partie huileuse obtenue après distillation est l’huile essentielle, et la partie aqueuse est l’eau florale. Elle est réputée anti âge et astringente (resserre les pores). Elle peut toutefois irriter un peu à la première utilisation, donc tester avec précaution. Son odeur délicate et raffinée embellira tous vos produits ",
                            TypeId = 2,
                            Source = "ing_damask_rose.jpg",
                            Origin = "Bulgarie",
                            Certification = "Bio",
                            Properties = null,
                            Contraindication = null,
                            PrecautionsForUse = null
                        }
                    };

                // Type 3 holds six active ingredients with ids 13 to 18.
                case 3:
                    // In this group TechnicalName holds a numbered label rather than a technical
                    // name, so any search on that field would only match those labels;
                    // SearchIngredients matches on CommercialName only.
                    return new List<Ingredient>
                    {
                        new Ingredient()
                        {
                            // The first entry puts TechnicalName and Description on one line; the
                            // set of properties assigned is the same as in the other entries.
                            Id = 13,
                            CommercialName = "Acide hyaluronique",
                            TechnicalName = "Active 1", Description = "Un actif hydratant qui agit comme une éponge pour maintenir l'eau à la surface de votre peau.",
                            TypeId = 3,
                            Source = "ing_acide_hyaluronique.jpg",
                            Origin = "France",
                            Certification = "Bio",
                            Properties = null,
                            Contraindication = null,
                            PrecautionsForUse = null
                        },
                        new Ingredient()
                        {
                            Id = 14,
                            CommercialName = "Propolis",
                            TechnicalName = "Active 2",
                            Description = "Remercions les abeilles pour leur dur labeur, qui nous permet de bénéficier de ce merveilleux actif anti-bactérien et régénérateur naturel. ",
                            TypeId = 3,
                            Source = "ing_propolis.jpg",
                            Origin = "France",
                            Certification = "Bio",
                            Properties = null,
                            Contraindication = null,
                            PrecautionsForUse = null
                        },
                        new Ingredient()
                        {
                            Id = 15,
                            CommercialName = "Aloe Vera",
                            TechnicalName = "Active 3",
                            Description = "Voici un ingrédient incontournable en cosmétique pour ses propriétés hydratantes. " +
                            "Il peut s'utiliser seul, en gel, pour hydrater votre peau. " +
                            "Associé à une huile, il se transforme en oléogel qui respecte l'équilibre de votre peau. Associé à plus d'ingrédients, " +
                            "il peut vous permettre de créer de magnifiques produits de soin",
                            TypeId = 3,
                            Source = "ing_aloe.jpg",
                            Origin = "Mexique",
                            Certification = "Bio",
                            Properties = null,
                            Contraindication = null,
                            PrecautionsForUse = null
                        },
                        new Ingredient()
                        {
                            Id = 16,
                            CommercialName = "Argile verte",
                            TechnicalName = "Active 4",
                            Description = "Cette argile française est extraite avec la plus grande attention et analysée avec soin pour vous assurer la plus grande qualité, " +
                            "et en particulier l'absence de toute contamination - métallique ou autre. Utilisée seule ou associée à d'autres ingrédients, " +
                            "elle permet de réaliser des masques purifiants",
                            TypeId = 3,
                            Source = "ing_argile_verte.jpg",
                            Origin = "France",
                            Certification = "Bio",
                            Properties = null,
                            Contraindication = null,
                            PrecautionsForUse = null
                        },
                        new Ingredient()
                        {
                            Id = 17,
                            CommercialName = "Argile rose",
                            TechnicalName = "Active 5",
                            Description = "Cette argile française est extraite avec la plus grande attention et analysée avec soin pour vous assurer la plus grande qualité, " +
                            "et en particulier l'absence de toute contamination - métallique ou autre. Utilisée seule ou associée à d'autres ingrédients, " +
                            "elle permet de réaliser des masques pour peaux sensibles",
                            TypeId = 3,
                            Source = "ing_argile_rose.jpg",
                            Origin = "France",
                            Certification = "Bio",
                            Properties = null,
                            Contraindication = null,
                            PrecautionsForUse = null
                        },
                        new Ingredient()
                        {
                            Id = 18,
                            CommercialName = "Poudre de noyaux d'abricot",
                            TechnicalName = "Active 6",
                            Description = "Voici un exfoliant naturel obtenu en broyant des noyaux d'abricot très finement. Pas de déchets non valorisables, recyclez des noyaux d'abricot en gommages gourmands! ",
                            TypeId = 3,
                            Source = "ing_abricot.jpg",
                            Origin = "France",
                            Certification = "Bio",
                            Properties = null,
                            Contraindication = null,
                            PrecautionsForUse = null
                        }
                    };

                // Type 4 holds four texturizing agents. Their ids are 19, 21, 22 and 23, so a
                // lookup for 20 or 24 finds nothing in any type and GetIngredientById throws.
                case 4:
                    // The trailing comma after the last element is allowed in a C# collection
                    // initialiser and does not add an entry.
                    return new List<Ingredient>
                    {
                        new Ingredient()
                        {
                            // Certification values differ in this group, so code that groups or
                            // filters by Certification meets more than one label here.
                            Id = 19,
                            CommercialName = "Emulsifiant inratable",
                            TechnicalName = "texturizing agent 1",
                            Description = "Cet émulsifiant permet de disperser très finement l'huile de vos recettes dans l'eau, créant des textures de crèmes très douces, protectrices et pénétrantes. " +
                            "Issu d'ingrédients naturels et certifiés bio, il est complètement biodégradable et aussi doux pour l'environnement que pour votre peau. ",
                            TypeId = 4,
                            Source = "ing_emulsifiant.jpg",
                            Origin = "France",
                            Certification = "Bio",
                            Properties = null,
                            Contraindication = null,
                            PrecautionsForUse = null
                        },
                        new Ingredient()
                        {
                            Id = 21,
                            CommercialName = "Epaississant",
                            TechnicalName = "texturizing agent 3",
                            Description = "Cet épaississant d'origine naturelle vous permettra de créer vos textures de gel, ainsi que de stabiliser vos crèmes et leur apporter du glissant. Il a été obtenu par fermentation, " +
                            "puis séché et moulu pour finir sous forme de poudre facile à l'emploi. Et il est même comestible!",
                            TypeId = 4,
                            Source = "ing_epaississant.jpg",
                            Origin = "Asie",
                            Certification = "Cosmos (en cours)",
                            Properties = null,
                            Contraindication = null,
                            PrecautionsForUse = null
                        },
                        new Ingredient()
                        {
                            Id = 22,
                            CommercialName = "Mousse douceur",
                            TechnicalName = "texturizing agent 4",
                            Description = "Ce mélange de tensioactifs (moussants nettoyants) d'origine 100% naturelle a été spécialement formulé pour combiner douceur et pouvoir nettoyant. " +
                            "Il est adapté aux peaux sensibles. Il est utilisé dans vos recettes de shampoings et gels douche par exemple. Attention, ne l'utilisez que dilué! ",
                            TypeId = 4,
                            Source = "ing_mousse.jpg",
                            Origin = "France",
                            Certification = "Cosmos",
                            Properties = null,
                            Contraindication = null,
                            PrecautionsForUse = null
                        },
                        new Ingredient()
                        {
                            Id = 23,
                            CommercialName = "Glycérine",
                            TechnicalName = "texturizing agent 5",
                            Description = "La glycérine est utile dans presque toutes vos recettes. Ce sucre d'origine 100% végétale est hydratant et humectant. Il apporte de la douceur à vos textures. " +
                            "En remplacement de l'eau, il permet également d'améliorer la conservation de vos produits. ",
                            TypeId = 4,
                            Source = "ing_glycerine.jpg",
                            Origin = "France",
                            Certification = "Bio",
                            Properties = null,
                            Contraindication = null,
                            PrecautionsForUse = null
                        },
                    };

                // Type 5 holds six powders and colourants with ids 25 to 30, the highest ids in
                // the catalogue.
                case 5:
                    // This is the last type that GetAllIngredients and GetIngredientById query; an
                    // ingredient in a case numbered above 5 would not be found by them.
                    return new List<Ingredient>
                    {
                        new Ingredient()
                        {
                            // Entries in this group share Origin and Certification values, while
                            // Source points to a different bundled file for each entry.
                            Id = 25,
                            CommercialName = "Mica doré",
                            TechnicalName = "Powder 1",
                            Description = "Une poudre scintillante d'origine minérale pour sublimer vos produits en leur apportant un éclat doré. ",
                            TypeId = 5,
                            Source = "ing_mica_dore.jpg",
                            Origin = "France",
                            Certification = "Bio",
                            Properties = null,
                            Contraindication = null,
                            PrecautionsForUse = null
                        },
                        new Ingredient()
                        {
                            Id = 26,
                            CommercialName = "Oxyde jaune",
                            TechnicalName = "Powder 2",
                            Description = "Ce colorant d'origine minérale naturelle est à combiner avec d'autres oxydes pour créer vos couleurs personnalisées. ",
                            TypeId = 5,
                            Source = "ing_jaune.jpg",
                            Origin = "France",
                            Certification = "Bio",
                            Properties = null,
                            Contraindication = null,
                            PrecautionsForUse = null
                        },
                        new Ingredient()
                        {
                            Id = 27,
                            CommercialName = "Oxyde rouge",
                            TechnicalName = "Powder 3",
                            Description = "Ce colorant d'origine minérale naturelle est à combiner avec d'autres oxydes pour créer vos couleurs personnalisées. ",
                            TypeId = 5,
                            Source = "ing_rouge.jpg",
                            Origin = "France",
                            Certification = "Bio",
                            Properties = null,
                            Contraindication = null,
                            PrecautionsForUse = null
                        },
                        new Ingredient()
                        {
                            Id = 28,
                            CommercialName = "Oxyde noir",
                            TechnicalName = "Powder 4",
                            Description = "Ce colorant d'origine minérale naturelle est à combiner avec d'autres oxydes pour créer vos couleurs personnalisées. ",
                            TypeId = 5,
                            Source = "ing_noir.jpg",
                            Origin = "France",
                            Certification = "Bio",
                            Properties = null,
                            Contraindication = null,
                            PrecautionsForUse = null
                        },
                        new Ingredient()
                        {
                            Id = 29,
                            CommercialName = "Mica rosé",
                            TechnicalName = "Powder 5",
                            Description = "Ce magnifique mica rosé est parfait pour vos blush et fards, avec son scintillement frais! ",
                            TypeId = 5,
                            Source = "ing_default.png",
                            Origin = "France",
                            Certification = "Bio",
                            Properties = null,
                            Contraindication = null,
                            PrecautionsForUse = null
                        },
                        new Ingredient()
                        {
                            Id = 30,
                            CommercialName = "Oxyde bleu",
                            TechnicalName = "Powder 6",
                            Description = "Ce colorant d'origine minérale naturelle est à combiner avec d'autres oxydes pour créer vos couleurs personnalisées. ",
                            TypeId = 5,
                            Source = "ing_bleu.jpg",
                            Origin = "France",
                            Certification = "Bio",
                            Properties = null,
                            Contraindication = null,
                            PrecautionsForUse = null
                        },
                    };

                // Any type id outside 1 to 5, including negative values, lands here.
                default:
                    // Null signals no such type; only GetIngredientsByType calls this method and
                    // it replaces the null with an empty list.
                    return null;

            }
        }

        /// <summary>
        /// Finds an ingredient by scanning the type lists in order. Example: id 21 scans type 1
        /// (ids 1 to 6), type 2 (7 to 12), type 3 (13 to 18), then matches the second entry of type
        /// 4, having built four lists. An unknown id builds all five lists and then throws, so
        /// callers must expect an exception rather than null.
        /// </summary>
        public async Task<Ingredient> GetIngredientById(int ingredientId)
        {
            // Only these five type ids are scanned; they must match the cases with data in
            // GetIngredientsByTypeMocked.
            var ingredientTypeIdList = new List<int> { 1, 2, 3, 4, 5 };

            // Types are queried one at a time and the loop stops at the first match, so later
            // types are not built once the id is found.
            foreach (int ingredientTypeId in ingredientTypeIdList)
            {
                // Goes through the public wrapper, so for a connected user each scanned list
                // passes through both marking services before it is searched, and the returned
                // ingredient carries those marks.
                var ingredientsList = await GetIngredientsByType(ingredientTypeId);

                // The wrapper never returns null, so the inner loop is safe even for a type with
                // no data.
                foreach (Ingredient ingredient in ingredientsList)
                {
                    // Compares Id only; if two entries shared an id, the one in the lower type id,
                    // or earlier in its list, would win.
                    if (ingredient != null && ingredient.Id == ingredientId)
                    {
                        // Returns the object from the freshly built list, so it is a new instance
                        // on every call.
                        return ingredient;
                    }
                }
            }

            // Reached only after all five types have been scanned without a match.
            throw new Exception($"Ingredient with id {ingredientId} can not be found.");
        }

        /// <summary>
        /// Resolves an ingredient id to its display name by way of GetIngredientById, so it costs
        /// up to five list builds and passes on that method's exception for an unknown id.
        /// </summary>
        public async Task<string> GetIngredientNameById(int ingredientId)
        {
            // An unknown id throws here, so the rest of the method is not reached in that case.
            var ingredient = await GetIngredientById(ingredientId);
            // Returns CommercialName as stored, which for a found ingredient is the French display
            // name set in the catalogue.
            return ingredient != null ? ingredient.CommercialName : "";
        }

        /// <summary>
        /// Maps a list of ids to commercial names using the whole catalogue. The output follows
        /// catalogue order, not the order of ingredientIds; unknown ids are skipped and repeated
        /// ids give one name. Example: ids 21, 3, 99, 3 return the name for 3 then the name for 21.
        /// </summary>
        public async Task<List<string>> GetIngredientNamesByIds(List<int> ingredientIds)
        {
            // The full catalogue is built, and marked when connected, before the input is checked,
            // so even a null or empty id list costs five list builds.
            var allIngredients = await GetAllIngredients();

            // A null ingredientIds makes the null-conditional comparison false, as does an empty
            // list, so both give an empty result instead of throwing. Contains does a linear scan
            // of ingredientIds for each of the 28 catalogue entries.
            return ingredientIds?.Count > 0 && allIngredients?.Count > 0
                ? allIngredients.Where(x => ingredientIds.Contains(x.Id)).Select(ing => ing.CommercialName).ToList()
                : new List<string>();
        }

        /// <summary>
        /// Returns catalogue ingredients whose commercial name contains the search text, sorted by
        /// commercial name. A null, empty or whitespace-only query returns the whole catalogue,
        /// sorted, so this method also serves as a full sorted listing.
        /// </summary>
        public async Task<List<Ingredient>> SearchIngredients(string searchText)
        {
            // The search runs over the marked catalogue, so results keep their favourite and
            // blacklist marks for connected users.
            var allIngredients = await GetAllIngredients();

            // Whitespace-only text counts as no filter, so a query of spaces returns all 28
            // entries rather than none.
            if (string.IsNullOrWhiteSpace(searchText))
                return allIngredients.OrderBy(m => m.CommercialName).ToList();

            // The same RemoveDiacriticsAndCase extension is applied to the query here and to each
            // name below, so both sides are compared in the same normalised form.
            searchText = searchText.RemoveDiacriticsAndCase();

            // Entries with a null ingredient or null CommercialName are skipped before
            // normalising. Contains is an ordinal substring match on the normalised strings, so a
            // query matches anywhere in the name, not only at its start, and OrderBy sorts on the
            // original names using the default string comparer.
            return allIngredients.ToList().Where(x => x != null && x.CommercialName != null &&
                                x.CommercialName.RemoveDiacriticsAndCase().Contains(searchText))
                                .OrderBy(m => m.CommercialName)
                                .ToList();
        }

        /// <summary>
        /// Concatenates the five type lists in type order, giving 6, 6, 6, 4 and 6 entries, 28 in
        /// all. Each call rebuilds and, when connected, re-marks every list, so callers that need
        /// the catalogue more than once may want to keep the result.
        /// </summary>
        public async Task<List<Ingredient>> GetAllIngredients()
        {
            // A new list is built on each call, so callers own the result.
            var allIngredients = new List<Ingredient>();
            // Awaited one type at a time; the wrapper's empty-list fallback keeps AddRange from
            // receiving null.
            allIngredients.AddRange(await GetIngredientsByType(1));
            // Floral waters follow the oils, keeping the catalogue grouped by type id.
            allIngredients.AddRange(await GetIngredientsByType(2));
            // Actives come third; GetIngredientNamesByIds returns names in this same grouped
            // order.
            allIngredients.AddRange(await GetIngredientsByType(3));
            // Type 4 contributes four entries, so positions in the combined list do not line up
            // with ingredient ids.
            allIngredients.AddRange(await GetIngredientsByType(4));
            // Last type; adding a type to the mock also needs a call here and in
            // GetIngredientById's id list.
            allIngredients.AddRange(await GetIngredientsByType(5));
            // The result is not sorted; callers such as SearchIngredients do their own ordering.
            return allIngredients;
        }

        /// <summary>
        /// Returns the user's own ingredients, taken entirely from the favourite service rather
        /// than from the catalogue in this class. Unlike GetIngredientsByType it does not check
        /// _userService.IsConnected, so what it returns for a disconnected user depends on the
        /// favourite service.
        /// </summary>
        public async Task<List<Ingredient>> GetMyOwnIngredients()
        {
            // Copies into a new list, so callers can change the result without touching any list
            // the favourite service holds.
            var myOwnIngredients = new List<Ingredient>();
            // Whatever GetRelevantsItems yields is passed straight to AddRange, so its contents
            // and order come through unchanged.
            myOwnIngredients.AddRange(await _favoriteIngredientService.GetRelevantsItems());
            // Returns the copied list; an empty result from the favourite service gives an empty
            // list here.
            return myOwnIngredients;
        }
    }
}
