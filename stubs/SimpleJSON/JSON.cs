// Stand-in for the SimpleJSON script library (namespace SimpleJSON: JSON.Parse and JSONNode), written for
// this project; not the library's code. The parsing is System.Text.Json's; JSONNode offers only what the
// game reads: a key or an index (a missing one gives an empty node, as SimpleJSON does), Count, AsBool,
// and the node's value as a string.
using System.Text.Json;

namespace SimpleJSON
{
	public static class JSON
	{
		// Empty text gives no node (null), as SimpleJSON does.
		public static JSONNode Parse(string aJSON)
		{
			if (aJSON.Trim().Length == 0) return null;
			using (JsonDocument doc = JsonDocument.Parse(aJSON))
				return new JSONNode(doc.RootElement.Clone());
		}
	}

	public class JSONNode
	{
		readonly JsonElement _e;    // default (Undefined) for a missing key or index

		internal JSONNode(JsonElement e)
		{
			_e = e;
		}

		public JSONNode this[string aKey]
		{
			get
			{
				JsonElement v;
				if (_e.ValueKind == JsonValueKind.Object && _e.TryGetProperty(aKey, out v))
					return new JSONNode(v);
				return new JSONNode(default(JsonElement));
			}
		}

		public JSONNode this[int aIndex]
		{
			get
			{
				if (_e.ValueKind == JsonValueKind.Array && aIndex >= 0 && aIndex < _e.GetArrayLength())
					return new JSONNode(_e[aIndex]);
				return new JSONNode(default(JsonElement));
			}
		}

		/// <summary>Items of an array, members of an object, else 0.</summary>
		public int Count
		{
			get
			{
				if (_e.ValueKind == JsonValueKind.Array)
					return _e.GetArrayLength();
				int n = 0;
				if (_e.ValueKind == JsonValueKind.Object)
					foreach (JsonProperty p in _e.EnumerateObject())
						n++;
				return n;
			}
		}

		/// <summary>true, or a string that reads as true; anything else is false.</summary>
		public bool AsBool
		{
			get
			{
				bool b;
				if (_e.ValueKind == JsonValueKind.True)
					return true;
				return _e.ValueKind == JsonValueKind.String && bool.TryParse(_e.GetString(), out b) && b;
			}
		}

		/// <summary>A string's text, a number's or literal's JSON text; null for a missing node.</summary>
		public static implicit operator string(JSONNode d)
		{
			if (d == null || d._e.ValueKind == JsonValueKind.Undefined)
				return null;
			return d._e.ValueKind == JsonValueKind.String ? d._e.GetString() : d._e.GetRawText();
		}
	}
}
