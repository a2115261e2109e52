// Stand-in for Facebook.MiniJSON (the Facebook SDK's JSON reader): a real parse by System.Text.Json into Dictionary<string,object>, List<object>, string, long, double, bool and null.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
namespace Facebook.MiniJSON
{
	public static class Json
	{
		// Returns null for text that is not JSON, as MiniJSON does.
		public static object Deserialize(string json)
		{
			if (json == null) return null;
			try { using (JsonDocument d = JsonDocument.Parse(json)) return Value(d.RootElement); }
			catch (JsonException) { return null; }
		}

		static object Value(JsonElement e)
		{
			switch (e.ValueKind)
			{
				case JsonValueKind.Object: return e.EnumerateObject().ToDictionary(p => p.Name, p => Value(p.Value));
				case JsonValueKind.Array: return e.EnumerateArray().Select(Value).ToList();
				case JsonValueKind.String: return e.GetString();
				case JsonValueKind.Number: return e.TryGetInt64(out long l) ? l : (object)e.GetDouble();
				case JsonValueKind.True: return true;
				case JsonValueKind.False: return false;
				default: return null;
			}
		}
	}
}
