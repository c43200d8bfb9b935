/*
 * Newtonsoft.Json converter for int and nullable int that accepts numbers, numeric strings and
 * empty strings when reading, and writes values unchanged.
 */
using System;
using Newtonsoft.Json;

namespace CyviNix.SyveVio.Web.Server
{
	/// <summary>
	/// It is to replace empty string to null
	/// </summary>
	public class JsonIntConverter : JsonConverter
	{
		public bool CamelCaseText { get; set; }

		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			if (value == null)
			{
				writer.WriteNull();
				return;
			}
			writer.WriteValue(value);
		}

		public static bool IsNullableType(Type t)
		{
			return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Nullable<>);
		}

		/// <summary>
		/// Null tokens give null. An empty string gives 0 for int and null for int?. Other strings
		/// and integer tokens go through Int32.Parse, which throws on non-numeric text or values
		/// outside the int range. Any other token type gives null.
		/// </summary>
		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			Type underlyingType = IsNullableType(objectType) ? Nullable.GetUnderlyingType(objectType) : objectType;
			if (reader.TokenType == JsonToken.Null)
				return null;
			if (reader.TokenType == JsonToken.String)
			{
				string strValue = reader.Value as string;
				if (string.IsNullOrEmpty(strValue))
				{
					if (!IsNullableType(objectType))
						return 0;
					else
						return null;
				}
				else
				{
					int newValue = Int32.Parse((string)reader.Value);
					return newValue;
				}
			}
			if (reader.TokenType == JsonToken.Integer)
			{
				string value = reader.Value.ToString();
				int newValue = Int32.Parse(value);
				return newValue;
			}

			return null;
		}

		public override bool CanConvert(Type objectType)
		{
			Type t = IsNullableType(objectType) ? Nullable.GetUnderlyingType(objectType) : objectType;
			// A nullable int is unwrapped to int first, so both int and int? are accepted.
			return t == typeof(Nullable<int>) || t == typeof(int);
		}
	}
}
