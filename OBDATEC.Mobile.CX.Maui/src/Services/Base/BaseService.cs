using System.Net;
using Newtonsoft.Json;
using OBDATEC.Mobile.CX.Client.Services.Providers;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.AppConfig;
using OBDATEC.Mobile.CX.Maui.Exceptions;
using OBDATEC.Mobile.CX.Maui.Services.Platform;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Cache;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Connectivity;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Security;
using OBDATEC.Mobile.CX.Maui.Utilities;
using Refit;

namespace OBDATEC.Mobile.CX.Maui.Services.Base;

/// <summary>
/// What the API services share: the connectivity check before a call, turning a failed call into an
/// AppException, the session, the local cache, the settings and the device's info. Providers are
/// resolved on first use.
/// </summary>
public abstract class BaseService
{
    /// <summary>
    /// The cache entries that belong to the signed-in user; they go with the session.
    /// </summary>
    private static readonly string[] SessionCacheKeys =
    {
        Constants.CacheProfile, Constants.CacheSession, Constants.CacheAccountHistory, Constants.CacheAccountSummary,
        Constants.CacheGiftCardInfoKey, Constants.CachePaymentPreferencesKey, Constants.CacheActiveRewards,
        Constants.CacheOffers, Constants.CacheOffersIncludeRedeemed, Constants.CacheActiveUserTags,
        Constants.CacheSavedDeliveryAddresses, Constants.CachePointRewardItems, Constants.CacheExclusiveRewards,
        Constants.CacheBrazeUserInfo, Constants.CustomerInfo, Client.Services.Order.OrderService.OrderStatusDataCacheKey
    };

    private ILocalCacheProvider _localCache;
    private ISecurityContextProvider _securityContext;
    private ITokenInfoProvider _tokenInfo;
    private IConnectivityProvider _connectivity;
    private IAppSettings _appSettings;
    private IDeviceInfoProvider _deviceInfo;

    protected ILocalCacheProvider LocalCache => _localCache ??= ServicesProvider.GetProvider<ILocalCacheProvider>();

    protected ISecurityContextProvider SecurityContext => _securityContext ??= ServicesProvider.GetProvider<ISecurityContextProvider>();

    protected ITokenInfoProvider TokenInfo => _tokenInfo ??= ServicesProvider.GetProvider<ITokenInfoProvider>();

    protected IConnectivityProvider Connectivity => _connectivity ??= ServicesProvider.GetProvider<IConnectivityProvider>();

    protected IAppSettings AppSettings => _appSettings ??= ServicesProvider.GetProvider<IAppSettings>();

    protected IDeviceInfoProvider DeviceInfo => _deviceInfo ??= ServicesProvider.GetProvider<IDeviceInfoProvider>();

    protected async Task ThrowIfNotConnectedAsync()
    {
        if (!await Connectivity.IsConnectedAsync().ConfigureAwait(false))
        {
            throw new AppException(ErrorCode.NoConnectivity);
        }
    }

    /// <summary>
    /// Throws the AppException that stands for the failed call. An expired session (401) is
    /// closed first. The login request, when given, goes into the exception's metadata.
    /// </summary>
    protected async Task HandleApiExceptionAsync(Exception exception, LoginRequest loginRequest = null)
    {
        if (exception is AggregateException { InnerException: not null } aggregate)
        {
            exception = aggregate.InnerException;
        }

        if (exception is AppException)
        {
            throw exception;
        }

        var errorCode = ErrorCode.Unknown;
        ErrorMessage errorMessage = null;
        var metadata = new Dictionary<string, object>();

        switch (exception)
        {
            case ApiException apiException:
                if (!string.IsNullOrEmpty(apiException.Content))
                {
                    try
                    {
                        errorMessage = JsonConvert.DeserializeObject<ErrorMessage>(apiException.Content);
                    }
                    catch (JsonException)
                    {
                    }
                }

                if (errorMessage != null && Enum.IsDefined(typeof(ErrorCode), errorMessage.Code))
                {
                    errorCode = (ErrorCode)errorMessage.Code;
                }
                else if (apiException.StatusCode == HttpStatusCode.Unauthorized)
                {
                    errorCode = ErrorCode.SessionExpired;
                }
                else if (apiException.StatusCode is HttpStatusCode.RequestTimeout or HttpStatusCode.GatewayTimeout)
                {
                    errorCode = ErrorCode.ConnectionTimeout;
                }
                else if (apiException.StatusCode == HttpStatusCode.FailedDependency)
                {
                    errorCode = ErrorCode.FailedDependency;
                }

                foreach (var item in errorMessage?.Metadata ?? new Dictionary<string, string>())
                {
                    metadata[item.Key] = item.Value;
                }
                break;
            case TaskCanceledException or TimeoutException:
                errorCode = ErrorCode.ConnectionTimeout;
                break;
            case HttpRequestException:
                errorCode = ErrorCode.HttpCommunicationError;
                break;
        }

        if (errorCode == ErrorCode.SessionExpired)
        {
            await InvalidateSession().ConfigureAwait(false);
        }

        if (loginRequest != null)
        {
            metadata[AppExceptionMetadataKeys.Email] = loginRequest.Email;
            metadata[AppExceptionMetadataKeys.Password] = loginRequest.Password;
        }

        throw new AppException(errorCode, errorMessage?.Message, exception)
        {
            ServiceErrors = errorMessage?.ServiceErrors,
            Metadata = metadata
        };
    }

    /// <summary>
    /// Ends the session: the in-memory user and token, the stored tokens (the legacy copy too) and the
    /// user's cache entries.
    /// </summary>
    protected async Task InvalidateSession()
    {
        SecurityContext.Reset();
        await TokenInfo.CleanSecureDataAsync().ConfigureAwait(false);
        await LocalCache.InvalidateKeysAsync(SessionCacheKeys).ConfigureAwait(false);
    }

    /// <summary>
    /// Makes the given token the session's token and keeps it in secure storage.
    /// </summary>
    protected async Task UpdateTokenAsync(TokenInfo tokenInfo)
    {
        SecurityContext.Token = tokenInfo;
        await TokenInfo.SaveTokenInfoAsync(tokenInfo).ConfigureAwait(false);
    }
}
