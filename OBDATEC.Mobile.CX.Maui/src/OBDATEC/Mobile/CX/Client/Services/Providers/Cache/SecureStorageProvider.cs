/*
 * Keeps values in the device's SecureStorage as JSON text and reads them back by key.
 */
using System.Threading.Tasks;
using Microsoft.Maui.Storage;
using Newtonsoft.Json;

namespace OBDATEC.Mobile.CX.Client.Services.Providers.Cache
{
    /// <summary>
    /// Values go to the device's secure storage as JSON; storing null removes the key.
    /// </summary>
    public class SecureStorageProvider : ISecureStorageProvider
    {
        public async Task<bool> StoreValueAsync<T>(string key, T value)
        {
            try
            {
                // A null value removes the key instead of storing it, so a later read gives
                // default(T).
                if (value == null)
                {
                    SecureStorage.Default.Remove(key);
                }
                else
                {
                    await SecureStorage.Default.SetAsync(key, JsonConvert.SerializeObject(value)).ConfigureAwait(false);
                }

                return true;
            }
            catch (System.Exception)
            {
                // Any failure from storage or serialization gives false instead of throwing.
                return false;
            }
        }

        public async Task<T> GetValueAsync<T>(string key)
        {
            var json = await SecureStorage.Default.GetAsync(key).ConfigureAwait(false);
            // A missing or empty entry gives default(T). Reading has no catch, so a SecureStorage
            // failure reaches the caller.
            return string.IsNullOrEmpty(json) ? default : JsonConvert.DeserializeObject<T>(json);
        }
    }
}
