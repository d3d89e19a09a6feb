// Stand-in for Prime31's Json helper: decodes to dictionaries, lists, longs, doubles, bools and strings (null when the text is no JSON) and encodes objects.
using System.Collections.Generic;
using System.Text.Json;

namespace Prime31
{
	public static class Json
	{
		public static object decode(string json)
		{
			try
			{
				using (JsonDocument document = JsonDocument.Parse(json ?? ""))
					return Read(document.RootElement);
			}
			catch (JsonException)
			{
				return null;
			}
		}

		public static string encode(object obj) { return JsonSerializer.Serialize(obj, obj?.GetType() ?? typeof(object)); }

		private static object Read(JsonElement element)
		{
			switch (element.ValueKind)
			{
				case JsonValueKind.Object:
					Dictionary<string, object> dictionary = new Dictionary<string, object>();
					foreach (JsonProperty property in element.EnumerateObject())
						dictionary[property.Name] = Read(property.Value);
					return dictionary;
				case JsonValueKind.Array:
					List<object> list = new List<object>();
					foreach (JsonElement item in element.EnumerateArray())
						list.Add(Read(item));
					return list;
				case JsonValueKind.String:
					return element.GetString();
				case JsonValueKind.Number:
					return element.TryGetInt64(out long l) ? (object)l : element.GetDouble();
				case JsonValueKind.True:
					return true;
				case JsonValueKind.False:
					return false;
				default:
					return null;
			}
		}
	}
}
