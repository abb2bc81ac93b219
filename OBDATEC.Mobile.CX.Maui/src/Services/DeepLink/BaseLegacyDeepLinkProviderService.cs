/*
 * Recognises legacy deep links by hostname, moves them to https on the first configured hostname,
 * and turns them into a DeepLinkUrlInfo. The flow runs GetDeepLinkUrlInfoAsync, then FilterUri,
 * then the subclass's GetRedirectUri, then GetDeepLinkUrlInfo, which reads the query string;
 * deferred links always yield null.
 */
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.AppConfig;
using OBDATEC.Mobile.CX.Maui.Extensions;

namespace OBDATEC.Mobile.CX.Maui.Services.DeepLink;

public abstract class BaseLegacyDeepLinkProviderService : IDeepLinkProviderService
{
    public DeepLinkType DeepLinkType => DeepLinkType.LegacyDeepLink;

    protected readonly IAppSettings? appSettings;

    public BaseLegacyDeepLinkProviderService(IAppSettings? appSettings)
    {
        this.appSettings = appSettings;
    }

    /// <summary>
    /// The first entry of LegacyDeepLinkHostnames is the default that every other legacy host is
    /// rewritten to; it is null when settings are null.
    /// </summary>
    protected String? DefaultDeepLinkHost => appSettings?.LegacyDeepLinkHostnames.FirstOrDefault();

    public Boolean CanHandleUri(Uri uri) => IsLegacyDeepLinkUri(uri);

    protected Boolean IsLegacyDeepLinkUri(Uri? uri) => uri?.IsAbsoluteUri == true && IsLegacyDeepLinkHostname(uri.Host);

    /// <summary>
    /// Hostname matching ignores case; null settings give false.
    /// </summary>
    protected Boolean IsLegacyDeepLinkHostname(String hostname) => appSettings?.LegacyDeepLinkHostnames.Contains(hostname, StringComparer.OrdinalIgnoreCase) == true;

    /// <summary>
    /// Returns the rewritten URI when FilterUri changed it, otherwise the input unchanged.
    /// </summary>
    public Uri? FilterUri(Uri? uri) => FilterUri(uri, out var result) ? result : uri;

    public Boolean FilterUri(Uri? uri, out Uri? newUri)
    {
        var wasUpdated = false;
        newUri = uri;

        if (uri == null)
        {
            return false;
        }

        if (CanHandleUri(newUri))
        {
            if (String.Equals(newUri.Scheme, "obleno", StringComparison.OrdinalIgnoreCase))
            {
                newUri = ReplaceScheme(newUri, "https");
                wasUpdated = true;
            }
        }

        // If the deep link can be handled and it isn't the default one, replace the host with the default one
        if (CanHandleUri(newUri) && !IsDefaultDeepLinkUri(newUri))
        {
            newUri = ReplaceHost(newUri, DefaultDeepLinkHost);
            wasUpdated = true;
        }

        return wasUpdated;
    }

    protected Uri ReplaceScheme(Uri uri, String newScheme)
    {
        var ub = new UriBuilder(uri)
        {
            Scheme = newScheme
        };
        return ub.Uri;
    }

    protected Boolean IsDefaultDeepLinkUri(Uri? uri) => uri?.IsAbsoluteUri == true && String.Equals(uri.Host, DefaultDeepLinkHost, StringComparison.OrdinalIgnoreCase);

    protected Uri? ReplaceHost(Uri uri, String? host)
    {
       var ub = new UriBuilder(uri)
       {
           Host = host
       };
       return ub.Uri;
    }

    protected abstract Task<Uri?> GetRedirectUri(Uri? uri);

    public async Task<DeepLinkUrlInfo?> GetDeepLinkUrlInfoAsync(String? url)
    {
        // Only absolute http or https strings go further; null, empty, relative or other-scheme
        // input yields null.
        if (!String.IsNullOrEmpty(url) && Uri.TryCreate(url, UriKind.Absolute, out var uri) && HasHttpScheme(uri))
        {
            return await GetDeepLinkUrlInfoAsync(uri);
        }
        return null;
    }

    /// <summary>
    /// Shared by all instances. With automatic redirects turned off, a redirect response is
    /// returned to the caller instead of being followed.
    /// </summary>
    protected static HttpClient httpClient = new (new HttpClientHandler() { AllowAutoRedirect = false});

    protected Boolean HasHttpScheme(Uri? uri) => HasScheme(uri, "https", "http");

    /// <summary>
    /// Matches the URI's scheme against any of the given schemes, ignoring case.
    /// </summary>
    protected Boolean HasScheme(Uri? uri, params String[] schemes) => schemes.Any(s => String.Equals(uri.Scheme, s, StringComparison.OrdinalIgnoreCase));

    public async Task<DeepLinkUrlInfo?> GetDeepLinkUrlInfoAsync(Uri? uri)
    {
        // The URI is normalised before the subclass resolves its redirect, and a null redirect
        // result gives null.
        var redirecttUri = await GetRedirectUri(FilterUri(uri));
        return GetDeepLinkUrlInfo(redirecttUri);
     }

    protected DeepLinkUrlInfo? GetDeepLinkUrlInfo(Uri? uri)
    {
        if (uri == null)
            return null;

        var options = new DeepLinkUrlInfo();
        // A key named AppLink, in any case, sets Path, with the last one winning if repeated;
        // every other pair is stored in Properties under its key.
        foreach (var kv in uri.Query.ParseQueryString())
        {
            if (String.Equals(kv.Key, "AppLink", StringComparison.OrdinalIgnoreCase))
            {
                options.Path = kv.Value;
            }
            else
                options.Properties[kv.Key] = kv.Value;
        }

        return options;
    }

    /// <summary>
    /// Completes with null whatever launch data is passed.
    /// </summary>
    public Task<Uri?> TryExtractDeferredLinkAsync(Object? applicationLaunchData) => Task.FromResult<Uri?>(null);
}
