/*
 * Checks whether a URI belongs to a configured Firebase dynamic link host and moves it to the host
 * configured for the running app. FilterUri first unwraps a target_url carried by an obleno-scheme
 * URI. It then compares the result against FirebaseDynamicLinkConfig through the CanHandleUri
 * overloads and GetConfigForAppId, while subclasses supply the app id and the async steps.
 */
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.AppConfig;
using OBDATEC.Mobile.CX.Maui.Extensions;

namespace OBDATEC.Mobile.CX.Maui.Services.DeepLink;

public abstract class BaseFirebaseDeepLinkProviderService : IDeepLinkProviderService
{
    public DeepLinkType DeepLinkType => DeepLinkType.FirebaseDynamicLink;

    protected readonly IAppSettings appSettings;

    protected TaskCompletionSource<DeepLinkUrlInfo> taskCompletionSource;

    public abstract Task<DeepLinkUrlInfo> GetDeepLinkUrlInfoAsync(String url);

    protected abstract String GetAppId();

    public abstract Task<Uri> TryExtractDeferredLinkAsync(Object applicationLaunchData);

    protected BaseFirebaseDeepLinkProviderService(IAppSettings appSettings)
    {
        this.appSettings = appSettings;
    }

    public Boolean CanHandleUri(Uri uri)
    {
        // True when the host matches the Hostname of any config entry, ignoring case; null
        // settings or a null config list give false.
        return appSettings?.FirebaseDynamicLinkConfig?.Any(config =>
                       String.Equals(uri.Host, config.Hostname, StringComparison.OrdinalIgnoreCase)) ==
               true;
    }

    public Boolean CanHandleUri(Uri uri, String appId)
    {
        // Stricter than the first overload: the host and the app id must both appear in the same
        // config entry.
        return appSettings?.FirebaseDynamicLinkConfig?.Any(config =>
                       String.Equals(uri.Host, config?.Hostname, StringComparison.OrdinalIgnoreCase) &&
                       config?.AppIds?.Any(s => String.Equals(appId, s, StringComparison.OrdinalIgnoreCase)) ==
                       true) ==
               true;
    }

    public FirebaseDynamicLinkConfig GetConfigForAppId(String appId)
    {
        // Returns the first entry whose AppIds include the app id, or null when none do.
        return appSettings?.FirebaseDynamicLinkConfig?.FirstOrDefault(config =>
            config?.AppIds?.Any(s => String.Equals(appId, s, StringComparison.OrdinalIgnoreCase)) == true);
    }

    public Boolean FilterUri(Uri uri, out Uri newUri)
    {
        var needsFilter = false;
        var appId = GetAppId();
        newUri = uri;

        if (String.Equals(uri.Scheme, "obleno", StringComparison.OrdinalIgnoreCase))
        {
            // Each absolute target_url value replaces the URI, so the last one wins when several
            // are present; non-obleno URIs skip this step.
            foreach (var s in uri.Query.ParseQueryString())
            {
                if (String.Equals(s.Key, "target_url", StringComparison.OrdinalIgnoreCase) && Uri.TryCreate(s.Value, UriKind.Absolute, out var resultUri))
                {
                    uri = resultUri;
                    newUri = uri;
                    needsFilter = true;
                }
            }
        }

        // Example: with entries {host A, apps [x]} and {host B, apps [y]}, app id y and a URI on
        // host A, the first check passes and the second fails. The host therefore becomes B, path
        // and query are kept, and the method returns true. With no entry for the app id, the host
        // is left alone.
        if (CanHandleUri(uri) && !CanHandleUri(uri, appId))
        {
            var config = GetConfigForAppId(appId);
            if (config != null)
            {
                var updatedUri = new UriBuilder(uri)
                {
                    Host = config.Hostname,
                    Query = uri.Query
                }.Uri;

                newUri = updatedUri;
                needsFilter = true;
            }
        }
        return needsFilter;
    }
}
