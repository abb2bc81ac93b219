using Host;
using Microsoft.Maui.Controls;
using OBDATEC.Mobile.CX.Client.Services.Providers;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Cache;
using OBDATEC.Mobile.CX.Maui.Views;

namespace OBDATEC.Mobile.CX.Tests;

[Collection(AppCollection.Name)]
public class StartTests(AppFixture app)
{
    [Fact]
    public async Task TheAppStartsOnItsPermissionPrimersSetsItsDataAndChecksItsVersionWithTheBackend()
    {
        var backendUrl = app.BackendUrl;
        var window = app.Window;
        var page = app.FirstPage;
        var answered = app.Requests;

        Assert.IsType<PermissionPrimersView>(page);
        Assert.Equal("//HomeView", ((Shell)window.Page).CurrentState.Location.OriginalString);
        var texts = DeviceHost.Texts(page);
        Assert.Contains(AppStrings.GetYourFoodText, texts);

        // OnStart: the app's data was set (the cart restored from the device's cache) ...
        var cache = ServicesProvider.GetRequiredService<ILocalCacheProvider>();
        Assert.Contains("CartMealRecipeCount", await cache.GetAllKeysAsync());

        // ... and the version check reached the backend and was answered.
        for (var waited = 0; waited < 100 && !answered.Any(a => a.Url?.StartsWith(backendUrl + "appversion/") == true); waited++)
            await Task.Delay(100);
        Assert.Contains(answered, a => a.Url?.StartsWith(backendUrl + "appversion/") == true && a.Status != null);
    }
}
