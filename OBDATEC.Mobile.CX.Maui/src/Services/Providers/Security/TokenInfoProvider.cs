using Newtonsoft.Json;
using OBDATEC.Mobile.CX.Client.Services.Providers.Cache;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Utilities;

namespace OBDATEC.Mobile.CX.Maui.Services.Providers.Security;

/// <summary>
/// Keeps the token in secure storage under "TokenInfo"; the legacy copy is the JSON earlier app
/// versions kept under the same name in the old (Xamarin Essentials) secure storage.
/// </summary>
public class TokenInfoProvider : ITokenInfoProvider
{
    private const string TokenInfoKey = "TokenInfo";

    private readonly ISecureStorageProvider secureStorage;

    public TokenInfoProvider(ISecureStorageProvider secureStorage)
    {
        this.secureStorage = secureStorage;
    }

    public async Task<TokenInfo> GetLegacySecureStorageTokenInfoAsync()
    {
        var json = await LegacySecureStorage.GetAsync(TokenInfoKey).ConfigureAwait(false);
        return string.IsNullOrEmpty(json) ? null : JsonConvert.DeserializeObject<TokenInfo>(json);
    }

    public Task<bool> SaveTokenInfoAsync(TokenInfo tokenInfo) => secureStorage.StoreValueAsync(TokenInfoKey, tokenInfo);

    public Task<bool> DeleteTokenInfoAsync() => secureStorage.StoreValueAsync<TokenInfo>(TokenInfoKey, null);

    public Task<TokenInfo> GetTokenInfoAsync() => secureStorage.GetValueAsync<TokenInfo>(TokenInfoKey);

    public Task<bool> CleanSecureDataAsync()
    {
        LegacySecureStorage.RemoveAll();
        return DeleteTokenInfoAsync();
    }
}
