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
        /// A deep copy made through JSON.
        /// </summary>
        public static T Clone<T>(T value) => JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(value));
    }
}
