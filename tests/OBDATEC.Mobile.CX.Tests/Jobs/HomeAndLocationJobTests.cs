using Microsoft.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Services.Navigation;
using OBDATEC.Mobile.CX.Maui.ViewModels.Home;
using OBDATEC.Mobile.CX.Maui.ViewModels.Home.Templates;
using OBDATEC.Mobile.CX.Maui.ViewModels.Location;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups;
using static OBDATEC.Mobile.CX.Tests.AppFixture;

namespace OBDATEC.Mobile.CX.Tests.Jobs;

[Collection(AppCollection.Name)]
public class HomeAndLocationJobTests(AppFixture app)
{
    [Fact]
    public async Task Job06_TheHomeDashboardGreetsTheMemberAndShowsTheCardsItsRulesAllow()
    {
        await SignedInAsync();
        var home = await Home();
        await Run(home.RefreshCommand);

        var cards = await OnMain(() => home.CardItems.ToList());
        var signedIn = Assert.Single(cards.OfType<AccountSignedInCardViewModel>());
        Assert.Contains("Ada", await Until(() => signedIn.GreetingMessage, "greeting"));
        Assert.EndsWith("Points", signedIn.PointsText);
        Assert.DoesNotContain(cards, c => c is AccountGuestCardViewModel);
        // Card rules (CardRulesScript.js): the new member's tag shows one card, an offer the member lacks hides another.
        Assert.Equal(["Welcome to rewards", "Breakfast all day"], cards.OfType<ContentCardViewModel>().Select(c => c.Title));
        Assert.Contains(app.Requests, r => r.Url.Contains("/me/tags"));
    }

    [Fact]
    public async Task Explore_Location()
    {
        await OnMain(() => Get<INavigationService>().NavigateToAsync("//Order", null));
        var loc = await Showing<LocationViewModel>();
        var pickup = loc.PickupModeViewModel;
        await Until(() => pickup.ActiveLocations.Count > 0 ? "" : null, "nearby");
        Console.WriteLine("nearby " + string.Join(",", await OnMain(() => pickup.ActiveLocations.Select(l => l.Title + "|" + l.LocationAddressString + "|" + l.Distance + "|" + l.CanPlaceMobileOrderAtLocation).ToList())));
        await OnMain(() => pickup.SearchBarText = "Austin");
        await Run(pickup.SearchBarSearchCommand);
        Console.WriteLine("search " + string.Join(",", await OnMain(() => pickup.ActiveLocations.Select(l => l.Title).ToList())));
        var card = pickup.ActiveLocations[0];
        await Run(pickup.LocationDetailsTappedCommand, card);
        var details = await Showing<LocationDetailsViewModel>();
        Console.WriteLine("details " + details.SelectedLocation?.Title + " " + details.HasScheduleForToday);
        await Run(details.ShowMapsCommand);
        Console.WriteLine("maps " + string.Join(",", Microsoft.Maui.DeviceApps.Started));
        await Run(details.OrderNowButtonTappedCommand);
        Console.WriteLine(string.Join("\n", await OnMain(() => Shown().Select(p => p.GetType().Name + " " + p.BindingContext?.GetType().Name + " " + Shell.Current.CurrentState.Location).ToList())));
    }

    [Fact]
    public async Task Explore_Delivery()
    {
        await SignedInAsync();
        await OnMain(() => Get<INavigationService>().NavigateToAsync("//Order", null));
        var loc = await Showing<LocationViewModel>();
        var option = loc.LocationModeOptions[1];
        await OnMain(() => { loc.LocationModeOptions[0].IsSelected = false; option.IsSelected = true; return 0; });
        await Run(loc.LocationModeToggledCommand, option);
        var delivery = loc.DeliveryModeViewModel;
        await Run(delivery.SearchCommandCommand, "500 E Commerce");
        Console.WriteLine("sugg " + string.Join(",", await OnMain(() => delivery.Suggestions.Select(x => x.DisplayAddress + "|" + x.CanSelectItem).ToList())));
        Console.WriteLine(string.Join("\n", app.Requests.Where(r => r.Url.Contains("radar")).Select(r => r.Url + " " + r.Status)));
        await OnMain(() => delivery.SelectedAddressItem = delivery.Suggestions[0]);
        await Run(delivery.SelectionChangedCommand);
        var details = await Showing<DeliveryDetailsViewModel>();
        Console.WriteLine("details " + details.DeliverAddress + " " + details.IsButtonDisabled);
        await OnMain(() => { details.Address.Value = "Apt 4"; details.PhoneNumber.Value = "2105550199"; details.AdditionalInstructions.Value = ""; return 0; });
        await Run(details.ValidatePhoneNumberTextCommand);
        await Run(details.ValidateAdditionalInstructionsTextCommand);
        Console.WriteLine("errs " + string.Join(",", details.AdditionalInstructions.Errors ?? []) + " " + details.IsButtonDisabled);
        await OnMain(() => details.AdditionalInstructions.Value = "Ring the bell");
        await Run(details.ValidateAdditionalInstructionsTextCommand);
        await Tap(details.ContinueCommand);
        await Task.Delay(2000);
        Console.WriteLine(string.Join("\n", await OnMain(() => Shown().Select(p => p.GetType().Name + " " + p.BindingContext?.GetType().Name + " " + Shell.Current.CurrentState.Location).ToList())));
        Console.WriteLine(string.Join("\n", app.Requests.Select(r => r.Url + " " + r.Status)));
    }

    /// <summary>The Home tab as the user opens it (the platform creates its page), past the first-run tutorial.</summary>
    static async Task<HomeViewModel> Home()
    {
        await OnMain(() => Get<INavigationService>().NavigateToAsync("//Home", null));
        var home = await Until(() => ((Page)((IShellContentController)Shell.Current.CurrentItem.CurrentItem.CurrentItem).GetOrCreateContent()).BindingContext as HomeViewModel, "home page");
        await Task.Delay(500);
        if (await OnMain(() => Shown().Select(p => p.BindingContext).OfType<TutorialViewModel>().FirstOrDefault()) is { } tutorial)
            await Run(tutorial.CloseCommand);
        return home;
    }
}
