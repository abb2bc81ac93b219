using OBDATEC.Mobile.CX.Maui.AppConfig;

namespace OBDATEC.Mobile.CX.Maui.Services.DeepLink;

/// <summary>
/// Legacy links redirect to the address that carries the app's path: the redirect's Location is
/// read without following it. A link that does not redirect is read as it is.
/// </summary>
public class LegacyDeepLinkProviderService : BaseLegacyDeepLinkProviderService
{
    public LegacyDeepLinkProviderService(IAppSettings appSettings) : base(appSettings)
    {
    }

    protected override async Task<Uri> GetRedirectUri(Uri uri)
    {
        using var response = await httpClient.GetAsync(uri).ConfigureAwait(false);
        var location = response.Headers.Location;
        return location == null ? uri : location.IsAbsoluteUri ? location : new Uri(uri, location);
    }
}
