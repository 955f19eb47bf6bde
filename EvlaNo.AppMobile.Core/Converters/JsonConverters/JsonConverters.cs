/*
 * Json.NET read converters that pick the concrete model class from the JSON before filling it.
 * Each loads the whole object into a JObject and creates the class chosen from its properties. It
 * then lets the serializer Populate that instance from a fresh reader over the same JObject. None
 * of them writes: CanWrite is false, so the serializer writes these types itself.
 */
using EvlaNo.AppMobile.Core.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using static EvlaNo.AppMobile.Core.Models.RecipeIngredient;

namespace EvlaNo.AppMobile.Core.Converters.JsonConverters
{
    /// <summary>
    /// Builds the RecipeIngredient subclass named by "Type" (its number or its name). Writing uses
    /// the default serializer, which writes "Type" from the subclass.
    /// </summary>
    public class RecipeIngredientJsonConverter : JsonConverter
    {
        public override bool CanWrite => false;

        /// <summary>
        /// Exact type match: a property declared as a subclass is read normally, not through this
        /// converter.
        /// </summary>
        public override bool CanConvert(Type objectType) => objectType == typeof(RecipeIngredient);

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // A null token yields a null ingredient rather than a default instance; JObject.Load
            // needs an object token here.
            if (reader.TokenType == JsonToken.Null)
                return null;

            var json = JObject.Load(reader);
            // The lookup ignores case. A missing "Type" makes type null, which the default branch
            // turns into a plain RecipeIngredient, and so does a number that no case lists.
            var type = json.GetValue("Type", StringComparison.OrdinalIgnoreCase)?.ToObject<RecipeIngredientType>();
            RecipeIngredient ingredient;
            switch (type)
            {
                case RecipeIngredientType.ChoiceByType:
                    ingredient = new RecipeIngredientChoiceByType();
                    break;
                case RecipeIngredientType.Imposed:
                    ingredient = new RecipeIngredientImposed();
                    break;
                case RecipeIngredientType.Choice:
                    ingredient = new RecipeIngredientChoice();
                    break;
                case RecipeIngredientType.External:
                    ingredient = new RecipeIngredientExternal();
                    break;
                default:
                    ingredient = new RecipeIngredient();
                    break;
            }

            // The original reader has already moved past the object, so Populate reads from a new
            // reader over the loaded JObject.
            serializer.Populate(json.CreateReader(), ingredient);
            return ingredient;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Builds a RecipeApplianceStep for a step that carries an appliance instruction.
    /// </summary>
    public class RecipeStepJsonConverter : JsonConverter
    {
        public override bool CanWrite => false;

        public override bool CanConvert(Type objectType) => objectType == typeof(RecipeStep);

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
                return null;

            var json = JObject.Load(reader);
            // No type field is read for steps; the kind is inferred from whether this property
            // carries a value.
            var instruction = json.GetValue(nameof(RecipeApplianceStep.ApplianceInstruction), StringComparison.OrdinalIgnoreCase);
            // The property must be present and not JSON null: {"ApplianceInstruction": null} gives
            // a plain RecipeStep.
            RecipeStep step = instruction != null && instruction.Type != JTokenType.Null ? new RecipeApplianceStep() : new RecipeStep();
            serializer.Populate(json.CreateReader(), step);
            return step;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Reads a recipe's ingredient line (quantity and unit of its default quantity) whether its
    /// ingredient is nested under "RecipeIngredient" or written beside "qty" and "unit".
    /// </summary>
    public class RecipeIngredientDefaultQuantityJsonConverter : JsonConverter
    {
        public override bool CanWrite => false;

        public override bool CanConvert(Type objectType) => objectType == typeof(RecipeIngredientQuantity);

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
                return null;

            var json = JObject.Load(reader);
            var quantity = new RecipeIngredientQuantity();
            // Populate fills qty, unit and a nested RecipeIngredient if the JSON has one.
            serializer.Populate(json.CreateReader(), quantity);
            if (quantity.RecipeIngredient == null)
                quantity.RecipeIngredient = json.ToObject<RecipeIngredient>(serializer);
            return quantity;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
