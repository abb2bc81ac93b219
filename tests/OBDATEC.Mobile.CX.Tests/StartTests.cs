extern alias api;
using System.Collections.Concurrent;
using System.Diagnostics;
using api::OBDATEC.Stubs.Api;
using Host;
using Microsoft.Maui.Controls;
using OBDATEC.Mobile.CX.Client.Services.Providers;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Cache;
using OBDATEC.Mobile.CX.Maui.Views;

namespace OBDATEC.Mobile.CX.Tests;

public class StartTests
{
    [Fact]
    public async Task TheAppStartsOnItsPermissionPrimersSetsItsDataAndChecksItsVersionWithTheBackend()
    {
        const int port = 5091;
        var backendUrl = $"http://127.0.0.1:{port}/";
        Environment.SetEnvironmentVariable("OBDATEC_BaseSvcUri", backendUrl);
        Environment.SetEnvironmentVariable("OBDATEC_AppVersionUrl", backendUrl + "appversion");
        Environment.SetEnvironmentVariable("OBDATEC_SignalRHubUri", backendUrl + "NotificationHub");
        Environment.SetEnvironmentVariable("OBDATEC_RadarConfig__Endpoint", backendUrl + "radar/");
        Environment.SetEnvironmentVariable("DEVICE_DATA_DIR", Directory.CreateTempSubdirectory().FullName);

        // The app's requests as its HTTP client reports them: the address and the answer's status.
        var answered = new ConcurrentQueue<(string Url, object Status)>();
        using var requests = new ActivityListener
        {
            ShouldListenTo = source => source.Name == "System.Net.Http",
            Sample = (ref ActivityCreationOptions<ActivityContext> _) => ActivitySamplingResult.AllData,
            ActivityStopped = activity => answered.Enqueue((activity.GetTagItem("url.full") as string, activity.GetTagItem("http.response.status_code")))
        };
        ActivitySource.AddActivityListener(requests);
        await using var backend = await BackendServer.StartAsync(port);

        var window = DeviceHost.Start();
        var page = DeviceHost.FirstPage(window);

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
