using OBDATEC.Mobile.CX.Maui.AppConfig;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Services.Platform;

namespace OBDATEC.Mobile.CX.Maui.Services.DeepLink;

// Stand-in for the Firebase Dynamic Links SDK. A long dynamic link carries its target in the
// "link" parameter, read here; a short link (resolved online by the SDK) and a deferred link
// (kept by the SDK from the install) resolve to nothing.
public class FirebaseDeepLinkProviderService : BaseFirebaseDeepLinkProviderService
{
    private readonly IDeviceInfoProvider deviceInfo;

    public FirebaseDeepLinkProviderService(IAppSettings appSettings, IDeviceInfoProvider deviceInfo) : base(appSettings)
    {
        this.deviceInfo = deviceInfo;
    }

    protected override string GetAppId() => deviceInfo.GetBundleIdentifier();

    public override Task<DeepLinkUrlInfo> GetDeepLinkUrlInfoAsync(string url)
    {
        DeepLinkUrlInfo deepLinkUrlInfo = null;
        if (Uri.TryCreate(url, UriKind.Absolute, out var uri))
        {
            var link = uri.Query.ParseQueryString().LastOrDefault(kv => string.Equals(kv.Key, "link", StringComparison.OrdinalIgnoreCase)).Value;
            if (Uri.TryCreate(link, UriKind.Absolute, out var target))
            {
                // The target is read as a legacy link is: "AppLink" is the path, the rest properties.
                deepLinkUrlInfo = new DeepLinkUrlInfo();
                foreach (var kv in target.Query.ParseQueryString())
                {
                    if (string.Equals(kv.Key, "AppLink", StringComparison.OrdinalIgnoreCase))
                    {
                        deepLinkUrlInfo.Path = kv.Value;
                    }
                    else
                    {
                        deepLinkUrlInfo.Properties[kv.Key] = kv.Value;
                    }
                }
            }
        }

        return Task.FromResult(deepLinkUrlInfo);
    }

    public override Task<Uri> TryExtractDeferredLinkAsync(object applicationLaunchData) => Task.FromResult<Uri>(null);
}
