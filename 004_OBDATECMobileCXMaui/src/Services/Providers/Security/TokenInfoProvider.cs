using OBDATEC.Mobile.CX.Client.Services.Providers.Cache;
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.Services.Providers.Security;

/// <summary>
/// Keeps the token in secure storage; the legacy copy is the one earlier app versions stored under
/// their own key.
/// </summary>
public class TokenInfoProvider : ITokenInfoProvider
{
    private const string TokenInfoKey = "TokenInfo";
    private const string LegacyTokenInfoKey = "Token";

    private readonly ISecureStorageProvider secureStorage;

    public TokenInfoProvider(ISecureStorageProvider secureStorage)
    {
        this.secureStorage = secureStorage;
    }

    public Task<TokenInfo> GetLegacySecureStorageTokenInfoAsync() => secureStorage.GetValueAsync<TokenInfo>(LegacyTokenInfoKey);

    public Task<bool> SaveTokenInfoAsync(TokenInfo tokenInfo) => secureStorage.StoreValueAsync(TokenInfoKey, tokenInfo);

    public Task<bool> DeleteTokenInfoAsync() => secureStorage.StoreValueAsync<TokenInfo>(TokenInfoKey, null);

    public Task<TokenInfo> GetTokenInfoAsync() => secureStorage.GetValueAsync<TokenInfo>(TokenInfoKey);

    public async Task<bool> CleanSecureDataAsync() =>
        await secureStorage.StoreValueAsync<TokenInfo>(LegacyTokenInfoKey, null) & await DeleteTokenInfoAsync();
}
