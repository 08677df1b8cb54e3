// Stand-in for JsonFx.Json's JsonReader and JsonWriter (plain: hands on to Newtonsoft.Json and gives back what JsonFx 1.x gives: objects as Dictionary<string, object>, arrays as typed arrays when the items share a type, whole numbers as int or long)
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace JsonFx.Json
{
	public static class JsonReader
	{
		public static T Deserialize<T>(string value)
		{
			if (string.IsNullOrWhiteSpace(value))
				return default(T);
			JToken token;
			using (var reader = new JsonTextReader(new System.IO.StringReader(value)) { DateParseHandling = DateParseHandling.None })
				token = JToken.ReadFrom(reader);
			return (T)Coerce(Plain(token), typeof(T));
		}

		static object Plain(JToken token)
		{
			switch (token.Type)
			{
				case JTokenType.Object:
					var dict = new Dictionary<string, object>();
					foreach (JProperty p in ((JObject)token).Properties())
						dict[p.Name] = Plain(p.Value);
					return dict;
				case JTokenType.Array:
					object[] items = token.Select(Plain).ToArray();
					Type shared = items.Length > 0 && items[0] != null ? items[0].GetType() : null;
					if (shared == null || items.Any(i => i == null || i.GetType() != shared))
						return items;
					Array typed = Array.CreateInstance(shared, items.Length);
					Array.Copy(items, typed, items.Length);
					return typed;
				case JTokenType.Integer:
					object n = ((JValue)token).Value;
					if (n is long l)
						return l >= int.MinValue && l <= int.MaxValue ? (object)(int)l : l;
					return (double)(System.Numerics.BigInteger)n;
				case JTokenType.Float:
					return Convert.ToDouble(((JValue)token).Value);
				case JTokenType.Null:
				case JTokenType.Undefined:
					return null;
				default:
					return ((JValue)token).Value;
			}
		}

		static object Coerce(object value, Type type)
		{
			if (value == null || type.IsInstanceOfType(value))
				return value;
			if (value is Dictionary<string, object> dict && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Dictionary<,>) && type.GetGenericArguments()[0] == typeof(string))
			{
				Type valueType = type.GetGenericArguments()[1];
				var result = (IDictionary)Activator.CreateInstance(type);
				foreach (KeyValuePair<string, object> pair in dict)
					result[pair.Key] = Coerce(pair.Value, valueType);
				return result;
			}
			return JToken.FromObject(value).ToObject(type);
		}
	}

	public static class JsonWriter
	{
		public static string Serialize(object data)
		{
			return JsonConvert.SerializeObject(data, Formatting.None);
		}
	}
}
