/*
 * Declares deep link handling: turning a URL into link info, resolving URL info and navigating to
 * it, handling universal links and opening URLs, with a settable deferred link.
 */
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.Services.DeepLink;

public interface IDeepLinkService
{
    Task NavigateAsync(DeepLinkUrlInfo deepLinkUrlInfo);
    Task<DeepLinkUrlInfo> GetDeepLinkUrlInfoAsync(DeepLinkInfo deepLinkInfo);
    Task<bool> HandleUniversalLink(Uri uri);
    Task OpenUrlAsync(string url);
    DeepLinkUrlInfo DeferredDeepLinkUrlInfo { get; set; }
    DeepLinkInfo GetDeepLinkInfo(string url);
    Task<bool> ExtractDeferredLinkIfAvailableAsync(object applicationLaunchData);
}
