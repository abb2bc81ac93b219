using System.Text.Json;

namespace VelteLix
{
    /// <summary>
    /// Metadata as name/value pairs; it goes to the SDK as an org.json object.
    /// </summary>
    public class JSONObject : Dictionary<string, object>
    {
        internal Org.Json.JSONObject ToNative() => new Org.Json.JSONObject(JsonSerializer.Serialize(this));
    }
}
