using Newtonsoft.Json;

namespace OBDATEC.Mobile.CX.Maui.Utilities
{
    public static class JsonUtility
    {
        /// <summary>
        /// False, with a default result, when the text is not JSON of that type.
        /// </summary>
        public static bool TryDeserializeObject<T>(string json, out T result)
        {
            try
            {
                result = JsonConvert.DeserializeObject<T>(json);
                return true;
            }
            catch (JsonException)
            {
                result = default;
                return false;
            }
        }

        /// <summary>
        /// A deep copy made through JSON, read back as T (the same shape or one with the same members).
        /// </summary>
        public static T Clone<T>(object value) => JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(value));
    }
}
