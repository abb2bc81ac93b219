/*
 * Stores and reads values in MAUI Preferences, optionally under a named shared container. String,
 * int, bool, long, double, float and DateTime values are kept natively, and any other value is
 * kept as JSON text. GetValue chooses the same route from the requested type, so a value must be
 * read back as the type it was stored as.
 */
using Microsoft.Maui.Storage;
using Newtonsoft.Json;

namespace OBDATEC.Mobile.CX.Client.Services.Providers.Cache
{
    /// <summary>
    /// The device's preferences. The types Preferences keeps natively are stored as they are, any
    /// other as JSON.
    /// </summary>
    public class PreferencesProvider : IPreferencesProvider
    {
        public void SetValue<T>(string key, T value, string sharedName = null)
        {
            // The switch tests the runtime value, so a null matches none of these types and is
            // written as the JSON text null.
            switch (value)
            {
                case string or int or bool or long or double or float or System.DateTime:
                    Preferences.Default.Set(key, value, sharedName);
                    break;
                default:
                    Preferences.Default.Set(key, JsonConvert.SerializeObject(value), sharedName);
                    break;
            }
        }

        public T GetValue<T>(string key, string sharedName = null)
        {
            // A missing key gives default(T) without touching the stored data.
            if (!Preferences.Default.ContainsKey(key, sharedName))
            {
                return default;
            }

            var type = typeof(T);
            if (type == typeof(string) || type == typeof(int) || type == typeof(bool) || type == typeof(long)
                || type == typeof(double) || type == typeof(float) || type == typeof(System.DateTime))
            {
                return Preferences.Default.Get(key, default(T), sharedName);
            }

            // Other types, decimal among them, are read as JSON; for example, 1.5m is stored as
            // "1.5".
            var json = Preferences.Default.Get<string>(key, null, sharedName);
            return json == null ? default : JsonConvert.DeserializeObject<T>(json);
        }

        public bool ContainsKey(string key, string sharedName = null) => Preferences.Default.ContainsKey(key, sharedName);

        public void Clear(string sharedName = null) => Preferences.Default.Clear(sharedName);

        public void Remove(string key, string sharedName = null) => Preferences.Default.Remove(key, sharedName);
    }
}
