/*
 * Links pass through three steps that HandleUniversalLink chains. GetDeepLinkInfo parses the
 * string and tags it with the accepting provider's DeepLinkType. GetDeepLinkUrlInfoAsync finds a
 * provider again by that type and resolves the link. NavigateAsync passes the result to the Home
 * route under the "DeepLinkUrlInfo" key, and OpenUrlAsync adds the launcher fallback. A deferred
 * link found in launch data is resolved once and kept in DeferredDeepLinkUrlInfo for a later
 * reader.
 */
using OBDATEC.Mobile.CX.Client.Services.Providers;
using OBDATEC.Mobile.CX.Client.Services.Providers.Launcher;
using OBDATEC.Mobile.CX.Maui.Services.Navigation;

namespace OBDATEC.Mobile.CX.Maui.Services.DeepLink;

/// <summary>
/// Hands each link to the first deep link provider that can handle it; the Home screen acts on
/// the resolved DeepLinkUrlInfo. A link no provider handles opens outside the app.
/// </summary>
public class DeepLinkService : IDeepLinkService
{
    private readonly IEnumerable<IDeepLinkProviderService> deepLinkProviders;
    private readonly ILauncherProvider launcher;

    public DeepLinkService(IEnumerable<IDeepLinkProviderService> deepLinkProviders, ILauncherProvider launcher)
    {
        this.deepLinkProviders = deepLinkProviders;
        this.launcher = launcher;
    }

    public DeepLinkUrlInfo DeferredDeepLinkUrlInfo { get; set; }

    public Task NavigateAsync(DeepLinkUrlInfo deepLinkUrlInfo)
    {
        return ServicesProvider.GetProvider<INavigationService>().NavigateToAsync("//Home",
            new Dictionary<string, object> { { "DeepLinkUrlInfo", deepLinkUrlInfo } });
    }

    public DeepLinkInfo GetDeepLinkInfo(string url)
    {
        if (!Uri.TryCreate(url, UriKind.Absolute, out var uri))
        {
            return null;
        }

        // Providers are tried in the injected order, so when several accept the same URI the
        // earliest registered one wins.
        var provider = deepLinkProviders.FirstOrDefault(p => p.CanHandleUri(uri));
        if (provider == null)
        {
            return null;
        }

        // FilterUri may give no URI back; the parsed one is then kept as it was.
        provider.FilterUri(uri, out var filteredUri);
        return new DeepLinkInfo { Uri = filteredUri ?? uri, DeepLinkType = provider.DeepLinkType };
    }

    public async Task<DeepLinkUrlInfo> GetDeepLinkUrlInfoAsync(DeepLinkInfo deepLinkInfo)
    {
        // The provider is found by type, not by CanHandleUri, so when two providers share a type
        // the first of them resolves the link.
        var provider = deepLinkProviders.FirstOrDefault(p => p.DeepLinkType == deepLinkInfo?.DeepLinkType);
        return provider == null ? null : await provider.GetDeepLinkUrlInfoAsync(deepLinkInfo.Uri.ToString()).ConfigureAwait(false);
    }

    public async Task<bool> HandleUniversalLink(Uri uri)
    {
        // A null uri becomes a null string, which fails parsing, so the method returns false.
        var deepLinkInfo = GetDeepLinkInfo(uri?.ToString());
        var deepLinkUrlInfo = deepLinkInfo == null ? null : await GetDeepLinkUrlInfoAsync(deepLinkInfo).ConfigureAwait(false);
        if (deepLinkUrlInfo == null)
        {
            return false;
        }

        await NavigateAsync(deepLinkUrlInfo).ConfigureAwait(false);
        return true;
    }

    public async Task OpenUrlAsync(string url)
    {
        if (!Uri.TryCreate(url, UriKind.Absolute, out var uri))
        {
            return;
        }

        if (!await HandleUniversalLink(uri).ConfigureAwait(false))
        {
            await launcher.OpenUriAsync(uri).ConfigureAwait(false);
        }
    }

    public async Task<bool> ExtractDeferredLinkIfAvailableAsync(object applicationLaunchData)
    {
        foreach (var provider in deepLinkProviders)
        {
            // A provider without deferred links answers with no task at all.
            var uri = await (provider.TryExtractDeferredLinkAsync(applicationLaunchData) ?? Task.FromResult<Uri>(null)).ConfigureAwait(false);
            // Only the first provider that yields a URI is used. If that URI resolves to null, the
            // method returns false without asking the remaining providers, and the property is
            // overwritten with that null.
            if (uri != null)
            {
                DeferredDeepLinkUrlInfo = await provider.GetDeepLinkUrlInfoAsync(uri.ToString()).ConfigureAwait(false);
                return DeferredDeepLinkUrlInfo != null;
            }
        }

        return false;
    }
}
