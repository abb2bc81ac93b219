/*
 * Declares a deep link provider of one DeepLinkType that tests, filters and resolves URIs and
 * extracts deferred links from launch data.
 */
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.Services.DeepLink;

public interface IDeepLinkProviderService
{
    Task<DeepLinkUrlInfo> GetDeepLinkUrlInfoAsync(string url);
    DeepLinkType DeepLinkType { get; }
    bool CanHandleUri(Uri uri);
    bool FilterUri(Uri uri, out Uri newUri);
    Task<Uri> TryExtractDeferredLinkAsync(object applicationLaunchData);
}
