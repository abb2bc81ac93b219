/*
 * Saves, reads and deletes a TokenInfo, reads one from legacy secure storage, and cleans secure
 * data; save, delete and clean return a bool.
 */
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.Services.Providers.Security;

public interface ITokenInfoProvider
{
    Task<TokenInfo> GetLegacySecureStorageTokenInfoAsync();

    Task<bool> SaveTokenInfoAsync(TokenInfo tokenInfo);

    Task<bool> DeleteTokenInfoAsync();

    Task<TokenInfo> GetTokenInfoAsync();

    Task<bool> CleanSecureDataAsync();
}
