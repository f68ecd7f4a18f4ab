// Stand-in for Prime31's JSON plug-in, which no registry serves; it hands the work on to System.Text.Json.
using System.Collections.Generic;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace Prime31
{
	public class JsonObject : Dictionary<string, object> { }

	public static class Json
	{
		public static string encode(object obj) => JsonSerializer.Serialize(obj, new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping });

		/// <summary>An object gives a JsonObject, an array a List; strings, numbers and bools come as plain values.</summary>
		public static object decode(string json)
		{
			using (JsonDocument doc = JsonDocument.Parse(json))
				return Read(doc.RootElement);
		}

		static object Read(JsonElement e)
		{
			switch (e.ValueKind)
			{
			case JsonValueKind.Object:
				var obj = new JsonObject();
				foreach (JsonProperty p in e.EnumerateObject()) obj[p.Name] = Read(p.Value);
				return obj;
			case JsonValueKind.Array: return e.EnumerateArray().Select(Read).ToList();
			case JsonValueKind.String: return e.GetString();
			case JsonValueKind.Number: return e.TryGetInt64(out long l) ? l : e.GetDouble();
			case JsonValueKind.True: return true;
			case JsonValueKind.False: return false;
			default: return null;
			}
		}
	}
}
