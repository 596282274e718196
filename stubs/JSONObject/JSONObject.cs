// Stand-in for the JSONObject plug-in: the members the server calls use, handing on to System.Text.Json.
using System.Text.Json;
using System.Text.Json.Nodes;

public class JSONObject
{
    public enum Type { NULL, STRING, NUMBER, OBJECT, ARRAY, BOOL }

    JsonNode node;

    JSONObject(JsonNode node) { this.node = node; }

    public JSONObject(Type type)
    {
        node = type == Type.ARRAY ? new JsonArray() : type == Type.OBJECT ? new JsonObject() : null;
    }

    /// <summary>Parses the text; text that is not JSON gives a NULL object.</summary>
    public JSONObject(string json, int maxDepth = -2, bool storeExcessLevels = false, bool strict = false)
    {
        try { node = JsonNode.Parse(json); }
        catch (JsonException) { node = null; }
    }

    public bool IsArray => node is JsonArray;
    public int Count => node is JsonArray a ? a.Count : node is JsonObject o ? o.Count : 0;

    public JSONObject this[int index] => node is JsonArray a && index >= 0 && index < a.Count ? new JSONObject(a[index]) : null;

    /// <summary>The field's value; null when it is missing or this is not an object.</summary>
    public JSONObject this[string name] => node is JsonObject o && o.ContainsKey(name) ? new JSONObject(o[name]) : null;

    public void AddField(string name, string value) => ((JsonObject)node)[name] = value;
    public void AddField(string name, int value) => ((JsonObject)node)[name] = value;
    public void AddField(string name, JSONObject value) => ((JsonObject)node)[name] = value.node?.DeepClone();

    public override string ToString() => node == null ? "null" : node.ToJsonString();
}
