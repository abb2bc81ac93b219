/*
 * Checks how the app comes up and its first job through the shared app fixture, which holds the
 * first page, its location and a log of backend requests. The first test reads what launch left
 * behind: the primer page, the restored cart key in the device cache, and an answered app-version
 * request. The second drives the permission-primer view model through the fixture's Run and OnMain
 * helpers, then expects location granted and the shell on its Home tab.
 */
using Host;
using Microsoft.Maui.Controls;
using OBDATEC.Mobile.CX.Client.Services.Providers;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Cache;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.ViewModels;
using OBDATEC.Mobile.CX.Maui.Views;

namespace OBDATEC.Mobile.CX.Tests;

[Collection(AppCollection.Name)]
public class StartTests(AppFixture app)
{
    [Fact]
    public async Task TheAppStartsOnItsPermissionPrimersSetsItsDataAndChecksItsVersionWithTheBackend()
    {
        var backendUrl = app.BackendUrl;
        var page = app.FirstPage;
        var answered = app.Requests;

        Assert.IsType<PermissionPrimersView>(page);
        Assert.Equal("//HomeView", app.FirstLocation);
        var texts = DeviceHost.Texts(page);
        Assert.Contains(AppStrings.GetYourFoodText, texts);

        // OnStart: the app's data was set (the cart restored from the device's cache) ...
        var cache = ServicesProvider.GetRequiredService<ILocalCacheProvider>();
        Assert.Contains("CartMealRecipeCount", await cache.GetAllKeysAsync());

        // ... and the version check reached the backend and was answered.
        for (var waited = 0; waited < 100 && !answered.Any(a => a.Url?.StartsWith(backendUrl + "appversion/") == true); waited++)
            await Task.Delay(100);
        // The loop before this polls up to 100 times at 100 ms, about ten seconds, so a slow
        // answer still counts; a request logged without a status fails here.
        Assert.Contains(answered, a => a.Url?.StartsWith(backendUrl + "appversion/") == true && a.Status != null);
    }

    [Fact]
    public async Task Job01_ThePrimersAskForTheLocationAndLeadToTheHomeTab()
    {
        var primers = (PermissionPrimersViewModel)app.FirstPage.BindingContext;
        // The carousel shows its first item.
        await AppFixture.OnMain(() => primers.CurrentPermissionPrimerItemViewModel = primers.PermissionPrimerItems[0]);
        Assert.Equal(PermissionPrimer.Location, primers.CurrentPermissionPrimerItemViewModel.PermissionPrimer);

        await AppFixture.Run(primers.EnablePermissionCommand);

        Assert.Equal(PermissionStatus.Granted, await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>());
        await AppFixture.Run(primers.ContinueAsGuestButtonCommand);
        Assert.Equal("//AppShell/Home", await AppFixture.OnMain(() => Shell.Current.CurrentState.Location.OriginalString));
    }
}
