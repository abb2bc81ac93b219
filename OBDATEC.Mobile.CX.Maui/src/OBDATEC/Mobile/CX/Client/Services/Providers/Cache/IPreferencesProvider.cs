/*
 * Declares generic key-value preference access. Every member takes an optional sharedName, so
 * callers that omit it pass null.
 */
namespace OBDATEC.Mobile.CX.Client.Services.Providers.Cache
{
    public interface IPreferencesProvider
    {
        void SetValue<T>(string key, T value, string sharedName = null);
        T GetValue<T>(string key, string sharedName = null);
        bool ContainsKey(string key, string sharedName = null);
        void Clear(string sharedName = null);
        void Remove(string key, string sharedName = null);
    }
}
