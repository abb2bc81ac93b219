/*
 * Sits in the HTTP handler chain and rewrites up to three headers before passing the request on.
 * Each header is rewritten only when the request already carries it. A Bearer header that already
 * holds a token is left as it is. Device info and the idempotency key are fetched again for every
 * request that carries their header.
 */
using System.Net.Http.Headers;
using Newtonsoft.Json;
using OBDATEC.Mobile.CX.Maui.Services.Idempotency;
using OBDATEC.Mobile.CX.Maui.Services.Platform;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Security;

namespace OBDATEC.Mobile.CX.Maui.Services.Base;

/// <summary>
/// Fills the placeholder headers the REST interfaces declare: "Authorization: Bearer" gets the
/// signed-in user's access token (and is dropped when nobody is signed in), "DeviceInfo: Info" the
/// device's info as JSON, "Idempotency-Key: key" the current idempotency key.
/// </summary>
public class AuthHeaderHandler : DelegatingHandler
{
    private const string DeviceInfoHeader = "DeviceInfo";
    private const string IdempotencyKeyHeader = "Idempotency-Key";

    private readonly ISecurityContextProvider securityContext;
    private readonly IDeviceInfoProvider deviceInfoProvider;
    private readonly IIdempotencyService idempotencyService;

    public AuthHeaderHandler(ISecurityContextProvider securityContext, IDeviceInfoProvider deviceInfoProvider, IIdempotencyService idempotencyService)
    {
        this.securityContext = securityContext;
        this.deviceInfoProvider = deviceInfoProvider;
        this.idempotencyService = idempotencyService;
    }

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        var headers = request.Headers;

        // Only an empty Bearer placeholder is filled; a header with a parameter or another scheme
        // passes through unchanged.
        if (headers.Authorization is { Scheme: "Bearer" } authorization && string.IsNullOrEmpty(authorization.Parameter))
        {
            var accessToken = securityContext.Token?.AccessToken;
            // With no access token the header is removed, so the request goes out without
            // authorization.
            headers.Authorization = string.IsNullOrEmpty(accessToken) ? null : new AuthenticationHeaderValue("Bearer", accessToken);
        }

        if (headers.Contains(DeviceInfoHeader))
        {
            var deviceInfo = await deviceInfoProvider.GetDeviceInfoAsync().ConfigureAwait(false);
            // The placeholder is removed first; adding without removing would leave it as a second
            // value next to the JSON.
            headers.Remove(DeviceInfoHeader);
            headers.TryAddWithoutValidation(DeviceInfoHeader, JsonConvert.SerializeObject(deviceInfo, new JsonSerializerSettings { StringEscapeHandling = StringEscapeHandling.EscapeNonAscii }));
        }

        if (headers.Contains(IdempotencyKeyHeader))
        {
            var key = await idempotencyService.GetIdempotencyKeyAsync().ConfigureAwait(false);
            headers.Remove(IdempotencyKeyHeader);
            // The key is added without header validation, so its text goes out as the service
            // returns it.
            headers.TryAddWithoutValidation(IdempotencyKeyHeader, key);
        }

        return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
    }
}
