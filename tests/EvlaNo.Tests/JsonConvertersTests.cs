/*
 * Checks that recipe JSON keeps its polymorphic parts through the app's converters. A server reply
 * is read into a Recipe and its ingredient and step subtypes are asserted. The same recipe is then
 * written back with the same settings and read again, as a device cache would do. Both reads go
 * through one assertion helper, so the written form must carry enough for the converters to
 * rebuild the same subtypes.
 */
using System.Collections.Generic;
using System.Linq;
using EvlaNo.AppMobile.Core.Converters.JsonConverters;
using EvlaNo.AppMobile.Core.Models;
using Newtonsoft.Json;
using Xunit;

namespace EvlaNo.Tests
{
    public class JsonConvertersTests
    {
        // The converters App registers for the API replies and the device cache.
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            Converters = new List<JsonConverter> { new RecipeIngredientJsonConverter(), new RecipeStepJsonConverter(), new RecipeIngredientDefaultQuantityJsonConverter() }
        };

        /// <summary>
        /// Each ingredient's RecipeIngredient object names its kind in Type, and each kind carries
        /// its own field. The second step adds the appliance fields that AssertRecipe expects to
        /// turn into a RecipeApplianceStep.
        /// </summary>
        private const string ServerRecipe = @"{""id"":1,""name"":""Cream"",""default_quantity_qty"":100,
            ""ingredients"":[
              {""qty"":20,""Unit"":""mL"",""RecipeIngredient"":{""Type"":""Imposed"",""IngredientId"":101}},
              {""qty"":5,""Unit"":""g"",""RecipeIngredient"":{""Type"":""Choice"",""IngredientIds"":[103,104]}},
              {""qty"":3,""Unit"":""g"",""RecipeIngredient"":{""Type"":""ChoiceByType"",""TypeId"":4}},
              {""qty"":2,""Unit"":""drops"",""RecipeIngredient"":{""Type"":""External"",""IngredientName"":""Vitamin E""}}],
            ""appliance_instructions"":[
              {""step"":1,""Description"":""Weigh""},
              {""step"":2,""Description"":""Mix"",""IsApplianceStep"":true,""ApplianceInstruction"":""MIX:60"",""ApplianceInstructionDuration"":60}]}";

        private static void AssertRecipe(Recipe recipe)
        {
            // Ingredients and Steps are compared by index, so the converters must keep the JSON
            // order as well as the subtype of each entry.
            Assert.Equal(new[] { typeof(RecipeIngredientImposed), typeof(RecipeIngredientChoice), typeof(RecipeIngredientChoiceByType), typeof(RecipeIngredientExternal) },
                recipe.Ingredients.Select(i => i.RecipeIngredient.GetType()));
            Assert.Equal(101, ((RecipeIngredientImposed)recipe.Ingredients[0].RecipeIngredient).IngredientId);
            Assert.Equal(new[] { 103, 104 }, ((RecipeIngredientChoice)recipe.Ingredients[1].RecipeIngredient).IngredientIds);
            Assert.Equal(4, ((RecipeIngredientChoiceByType)recipe.Ingredients[2].RecipeIngredient).TypeId);
            Assert.Equal("Vitamin E", ((RecipeIngredientExternal)recipe.Ingredients[3].RecipeIngredient).IngredientName);
            Assert.Equal((20d, "mL"), (recipe.Ingredients[0].Quantity, recipe.Ingredients[0].Unit));
            Assert.False(recipe.Steps[0].IsApplianceStep);
            var applianceStep = Assert.IsType<RecipeApplianceStep>(recipe.Steps[1]);
            Assert.Equal(("MIX:60", 60, 2), (applianceStep.ApplianceInstruction, applianceStep.ApplianceInstructionDuration, applianceStep.StepNumber));
        }

        [Fact]
        public void ServerRecipeAndItsCachedCopyKeepIngredientKindsAndApplianceSteps()
        {
            // The test hands the converters over only through Settings, so a read without them
            // would not yield these subtypes.
            var recipe = JsonConvert.DeserializeObject<Recipe>(ServerRecipe, Settings);
            AssertRecipe(recipe);

            // Writing uses the same Settings, so what the converters write must be readable by
            // those same converters, not only the server's shape.
            AssertRecipe(JsonConvert.DeserializeObject<Recipe>(JsonConvert.SerializeObject(recipe, Settings), Settings));
        }
    }
}
