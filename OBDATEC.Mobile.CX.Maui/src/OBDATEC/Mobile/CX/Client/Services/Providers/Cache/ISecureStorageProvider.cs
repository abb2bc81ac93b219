/*
 * Declares async generic storage by string key; storing returns a bool result.
 */
using System.Threading.Tasks;

namespace OBDATEC.Mobile.CX.Client.Services.Providers.Cache
{
    public interface ISecureStorageProvider
    {
        Task<bool> StoreValueAsync<T>(string key, T value);
        Task<T> GetValueAsync<T>(string key);
    }
}
