using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CyleNo.Sdk.Data.Converter
{
    /// <summary>
    /// Reads a JSON object, lets Create pick the concrete class from it and fills that instance.
    /// Writing is left to the default serializer.
    /// </summary>
    public abstract class JsonCreationConverter<T> : JsonConverter
    {
        protected abstract T Create(Type objectType, JObject jObject);

        public override bool CanConvert(Type objectType)
        {
            return typeof(T).IsAssignableFrom(objectType);
        }

        public override bool CanWrite => false;

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
                return null;

            var jObject = JObject.Load(reader);
            var target = Create(objectType, jObject);
            using (var objectReader = jObject.CreateReader())
            {
                serializer.Populate(objectReader, target);
            }
            return target;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Reads any scalar token as its string form and writes the string as it is.
    /// </summary>
    public class DefaultJsonStringConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType) => objectType == typeof(string);

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            return reader.TokenType == JsonToken.Null ? null : Convert.ToString(reader.Value, System.Globalization.CultureInfo.InvariantCulture);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue((string)value);
        }
    }

    /// <summary>
    /// Converts a stored value to a property type; returns false when it cannot.
    /// </summary>
    public static class TypeConverter
    {
        public static bool ConvertTo(Type type, ref object value)
        {
            if (value == null) return false;
            try
            {
                if (value is JToken token)
                    value = token.ToObject(type);
                else if (type == typeof(Guid))
                    value = Guid.Parse(value.ToString());
                else if (type.IsEnum)
                    value = value is string s ? Enum.Parse(type, s, true) : Enum.ToObject(type, value);
                else if (type == typeof(DateTime) && value is DateTimeOffset offset)
                    value = offset.UtcDateTime;
                else
                    value = System.Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
