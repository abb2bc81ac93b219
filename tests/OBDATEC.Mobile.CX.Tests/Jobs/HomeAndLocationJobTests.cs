using Microsoft.Maui.Controls;
using OBDATEC.Mobile.CX.Client.Services.Order;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Home;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Navigation;
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization;
using OBDATEC.Mobile.CX.Maui.ViewModels.Home;
using OBDATEC.Mobile.CX.Maui.ViewModels.Home.Templates;
using OBDATEC.Mobile.CX.Maui.ViewModels.Location;
using OBDATEC.Mobile.CX.Maui.ViewModels.Location.Templates;
using OBDATEC.Mobile.CX.Maui.ViewModels.Menu;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.OrderStatus;
using OBDATEC.Mobile.CX.Maui.Views.Location;
using static OBDATEC.Mobile.CX.Tests.AppFixture;

namespace OBDATEC.Mobile.CX.Tests.Jobs;

[Collection(AppCollection.Name)]
public class HomeAndLocationJobTests(AppFixture app) : IAsyncLifetime
{
    public Task InitializeAsync() => Task.CompletedTask;

    /// <summary>Leaves the cart empty and the Order tab on its store page, as the next test expects to find them.</summary>
    public Task DisposeAsync() => OnMain(async () =>
    {
        await Get<IShoppingCartService>().ClearCacheAsync();
        await Get<INavigationService>().ResetTabViewsAsync();
    });

    [Fact]
    public async Task Job06_TheHomeDashboardGreetsTheMemberAndShowsTheCardsItsRulesAllow()
    {
        var email = await SignedInAsync();
        var store = app.Backend.Store;
        lock (store) store.Accounts[email].TncVersion = store.Seed.TncVersion - 1; // agreed to the terms before their last change
        var number = await OrderedAsync(email);
        var home = await Home();
        // Home asks for the new terms; the dialog's button accepts them at the backend.
        await Dialog(AppStrings.IHaveReadNAccepted);
        await Until(() => store.Accounts[email].TncVersion == store.Seed.TncVersion ? home : null, "the new terms accepted");
        await PastTutorial();
        await Run(home.RefreshCommand);

        var cards = await OnMain(() => home.CardItems.ToList());
        var signedIn = Assert.Single(cards.OfType<AccountSignedInCardViewModel>());
        Assert.Contains("Tamsin", await Until(() => signedIn.GreetingMessage, "greeting"));
        Assert.EndsWith("Points", signedIn.PointsText);
        Assert.DoesNotContain(cards, c => c is AccountGuestCardViewModel);
        Assert.Equal(number, Assert.Single(cards.OfType<OrderStatusItemViewModel>()).OrderId); // the order's status card
        // Card rules (CardRulesScript.js): the new member's tag shows one card, an offer the member lacks hides another.
        Assert.Equal(["Welcome to rewards", "Breakfast all day"], cards.OfType<ContentCardViewModel>().Select(c => c.Title));
        Assert.Contains(app.Requests, r => r.Url.Contains("/me/tags"));
        // The device gives no location: the banner asks for it.
        Assert.Equal(AppStrings.LocationBannerTurnOnYourLocationNowText, home.LocationBannerSubHeading);

        // The Recents tab lists the order.
        var page = await PageOf(home);
        await Touch(page, AppStrings.RecentsText);
        var recent = await Until(() => home.CardItems.OfType<RecentOrdersCardViewModel>().SingleOrDefault()?.OrdersCardItemViewModels?.FirstOrDefault(), "recent order");
        Assert.Equal(number, recent.Id);
        // Its heart saves the order as a favorite, and a second tap removes that favorite.
        var heart = await OnMain(() => Tree(page).OfType<Image>().First(i => i.BindingContext == recent).GestureRecognizers.OfType<TapGestureRecognizer>().Single());
        var tap = Run(heart.Command, heart.CommandParameter);
        await Type(await Until(() => Shown().OfType<CustomDialogView>().LastOrDefault(), "name dialog"), AppStrings.NameYourOrderText, "Lunch");
        await Dialog(AppStrings.SaveToFavoriteButtonTitle);
        await tap;
        await Until(() => store.Accounts[email].Favorites.SingleOrDefault()?.FavoriteName, "favorite saved");
        tap = Run(heart.Command, heart.CommandParameter);
        await Dialog(AppStrings.DeleteFavoriteButton);
        await tap;
        Assert.Empty(store.Accounts[email].Favorites);
        Assert.False(recent.IsFavorite);
        // The status card opens the order's status.
        await Touch(page, "View Order Status");
        Assert.Equal(number, (await Settled<CurbsideOrderStatusViewModel>()).UserOrderInfo.OrderNumber);

        // REORDER into the empty cart asks for the store, whose Select shows the cart with the order's dish on the Order tab;
        // REORDER again joins that cart, and no busy indicator is left over it.
        foreach (var lines in new[] { 1, 2 })
        {
            page = await PageOf(await Home());
            await Touch(page, AppStrings.RecentsText);
            var reorder = await Until(() => Tree(page).OfType<Button>().FirstOrDefault(b => b.Text == "REORDER" && (b.BindingContext as OrdersCardItemViewModel)?.Id == number), "REORDER");
            await Run(reorder.Command, reorder.CommandParameter);
            if (lines == 1)
                await PickStore(await Showing<LocationViewModel>());
            var cart = await TabOpened<MyOrderViewModel>("Order");
            await Until(() => cart.CartItemViewModels.Count == lines ? cart : null, $"{lines} lines in the cart");
        }
        await Until(() => Shown().Any(p => p is CustomActivityIndicatorView) ? null : "", "cart without the busy indicator");

        // A menu-item link for a dish, opened with the cart filled, shows that dish.
        await Launcher.Default.OpenAsync(new Uri($"http://localhost:{new Uri(app.BackendUrl).Port}/menu?AppLink=MenuItem&categoryId=1&parentRecipeId=11"));
        var dish = await Showing<CustomizeViewModel>();
        Assert.Equal("Double Burger", (await Until(() => dish.RecipeViewModel, "the dish")).Name);

        // The session ends at the backend: a refresh of Home finishes and shows the guest's cards.
        home = await Home();
        lock (store) store.Tokens.Clear();
        await Run(home.RefreshCommand);
        await Until(() => home.CardItems.OfType<AccountGuestCardViewModel>().FirstOrDefault(), "the guest card");
    }

    [Theory]
    [InlineData(CardAudience.LoyaltyMember, 0, 0, true)]
    [InlineData(CardAudience.Guest, 0, 0, false)]
    [InlineData(CardAudience.Everyone, -2, -1, false)]
    [InlineData(CardAudience.Everyone, 1, 2, false)]
    [InlineData(CardAudience.Everyone, -1, 1, true)]
    public async Task Job06_ACardShowsToItsAudienceBetweenItsDates(CardAudience audience, int startDays, int endDays, bool shown)
    {
        await SignedInAsync();
        var card = new CardItem
        {
            CardType = CardType.ContentCard, Audience = audience,
            StartDateUtc = startDays == 0 ? null : DateTime.UtcNow.AddDays(startDays), EndDateUtc = endDays == 0 ? null : DateTime.UtcNow.AddDays(endDays)
        };
        Assert.Equal(shown, Get<HomeViewModel>().IsCardAvailable(card));
    }

    [Fact]
    public async Task Job07_SearchingAPlaceListsItsStoresWhoseDetailsGiveDirectionsAndTheMenu()
    {
        var pickup = (await OrderTab()).PickupModeViewModel;
        // A place with no store near it leaves the list empty.
        await OnMain(() => pickup.SearchBarText = "Houston");
        await Run(pickup.SearchBarSearchCommand);
        Assert.False(pickup.HasLocationsOfCurrentType);

        await OnMain(() => pickup.SearchBarText = "Southtown");
        await Run(pickup.SearchBarSearchCommand);
        var card = await OnMain(() => pickup.ActiveLocations.First());
        Assert.Equal("Southtown #103", card.Title);
        Assert.True(card.CanPlaceMobileOrderAtLocation);
        Assert.DoesNotContain(pickup.ActiveLocations, c => c.LocationAddressString.Contains("Austin"));

        await Run(pickup.LocationDetailsTappedCommand, card);
        var details = await Showing<LocationDetailsViewModel>();
        Assert.True(details.HasScheduleForToday);
        // The store's address on the details page opens directions; its Order now button, the menu.
        var page = await PageOf(details);
        // The map centres a little north of the store, whose pin stays on the store.
        var map = await OnMain(() => Tree(page).OfType<ExtendedMap>().Single());
        await Until(() => Math.Round(map.VisibleRegion.Center.Latitude, 3) == 29.422 ? map : null, "map centred north of the store");
        Assert.Equal(29.409, await OnMain(() => map.CustomMapPins.Single().Position.Latitude), 3);
        await Touch(page, "1100 S Alamo St");
        Assert.Equal("http://maps.google.com/maps?daddr=29.409,-98.493", DeviceApps.Started.Last().OriginalString);

        await Press(page, AppStrings.OrderNowButtonText);
        var menu = await Showing<CategoriesViewModel>();
        Assert.Equal("1100 S Alamo St", await Until(() => menu.Address, "menu's store"));
        await LeaveOrderTab();
    }

    [Fact]
    public async Task Job07_AFavoriteStoreIsKeptForTheMemberAndListedUnderFavorites()
    {
        var email = await SignedInAsync();
        var pickup = (await OrderTab()).PickupModeViewModel;
        await OnMain(() => pickup.SearchBarText = "Southtown");
        await Run(pickup.SearchBarSearchCommand);
        var card = await OnMain(() => pickup.ActiveLocations.First());

        await Run(pickup.LocationCardFavoriteIconTappedCommand, card);
        Assert.True(card.IsFavorite);
        Assert.Contains(103, app.Backend.Store.Accounts[email].FavoriteLocations);
        await Run(pickup.LocationTabChangedCommand, pickup.LocationTabs[1]);
        Assert.Equal(["Southtown #103"], pickup.ActiveLocations.Select(c => c.Title));
        // Un-favorited under Favorites, its Nearby card's heart empties too, and a tap there favorites it again.
        await Run(pickup.LocationCardFavoriteIconTappedCommand, pickup.ActiveLocations[0]);
        await Run(pickup.LocationTabChangedCommand, pickup.LocationTabs[0]);
        Assert.False(card.IsFavorite);
        await Run(pickup.LocationCardFavoriteIconTappedCommand, card);
        Assert.Contains(103, app.Backend.Store.Accounts[email].FavoriteLocations);
        // Back from its details, Nearby reloads around the device, its heart still filled.
        await Run(pickup.LocationDetailsTappedCommand, card);
        await Showing<LocationDetailsViewModel>();
        await OnMain(() => Get<INavigationService>().PopAsync());
        var location = await Showing<LocationViewModel>();
        await Until(() => location.InitializeAsyncCommand.IsRunning ? null : "", "Nearby reloaded");
        var reloaded = await OnMain(() => pickup.ActiveLocations.First(c => c.Id == 103));
        Assert.NotSame(card, reloaded);
        Assert.True(reloaded.IsFavorite);
    }

    [Fact]
    public async Task Job08_ADeliveryAddressFromTheAutocompleteGetsAQuoteFromTheStoreThatDeliversThere()
    {
        await SignedInAsync();
        var (delivery, view) = await DeliveryTab();
        // An address the search doesn't know gets a "no result" row, which the next search replaces.
        await Search(view, "Nowhere Lane");
        Assert.False(Assert.Single(delivery.Suggestions).CanSelectItem);
        await Search(view, "500 E Commerce");
        Assert.True(await OnMain(() => delivery.Suggestions.All(s => s.CanSelectItem)));
        var details = await Picked(view);
        Assert.StartsWith("500 E Commerce St\nSan Antonio, TX 78205", details.DeliverAddress);

        // The instructions are required.
        var page = await PageOf(details);
        Assert.Equal("210-555-0199", await Type(page, "Phone Number", "2105550199"));
        await Type(page, "Additional Instructions", "");
        Assert.Equal([AppStrings.DeliveryInstructionsValidationMsg], details.AdditionalInstructions.Errors);
        Assert.True(details.IsButtonDisabled);

        await Type(page, "Additional Instructions", "Ring the bell");
        await Press(page, AppStrings.ContinueButtonText);

        var menu = await Showing<CategoriesViewModel>();
        Assert.Equal("500 E Commerce St", await Until(() => menu.Address, "menu's delivery address"));
        Assert.True(menu.IsDelivery);
        Assert.Equal(101, Get<IShoppingCartService>().OrderDeliveryInfo.DeliveryQuoteResponse.Location.Id);
        var recent = Assert.Single(await Get<IAccountService>().GetRecentDeliveryAddressesAsync(), a => a.Line1 == "500 E Commerce St");
        Assert.Equal("2105550199", recent.PhoneNumber);
        await LeaveOrderTab();
    }

    [Fact]
    public async Task Job08_AFavoriteDeliveryAddressIsSavedUnderItsNameForTheMember()
    {
        var email = await SignedInAsync();
        var details = await DeliveryDetails((await DeliveryTab()).View, "1000 S St Marys");
        await NewDialog(details.FavoriteThisAddressCommand, "Grandma's", AppStrings.SaveFavoriteLocationText);
        Assert.True(details.IsFavorite);
        var page = await PageOf(details);
        await Type(page, "Phone Number", "2105550199");
        await Type(page, "Additional Instructions", "Side door");
        await Press(page, AppStrings.ContinueButtonText);

        await Showing<CategoriesViewModel>();
        var saved = Assert.Single(app.Backend.Store.Accounts[email].Addresses);
        Assert.Equal(("Grandma's", "1000 S St Marys St", "Side door", "2105550199"), (saved.Title, saved.Line1, saved.Instructions, saved.PhoneNumber));

        // The favorites list it once (not after the recent one), and ordered from there again it keeps its phone.
        var (delivery, view) = await DeliveryTab();
        await Touch(view, AppStrings.FavoritesText);
        await Until(() => delivery.DeliveryAddresses.FirstOrDefault(a => a.ForFavorites), "favorites");
        Assert.Single(await OnMain(() => delivery.DeliveryAddresses.ToList()));
        await Press(view, "Order now");
        page = await PageOf(await Showing<DeliveryDetailsViewModel>());
        await Press(page, AppStrings.ContinueButtonText);
        await Showing<CategoriesViewModel>();
        Assert.Equal("2105550199", Assert.Single(app.Backend.Store.Accounts[email].Addresses).PhoneNumber);

        // Its details edited from the favorites, an address searched next opens for an order again: Continue and the favorite switch.
        (delivery, view) = await DeliveryTab();
        await Touch(view, AppStrings.FavoritesText);
        await Until(() => delivery.DeliveryAddresses.FirstOrDefault(a => a.ForFavorites), "favorites");
        await Touch(view, "Edit Delivery Details");
        await Press(await PageOf(await Showing<DeliveryDetailsViewModel>()), AppStrings.UpdateText);
        details = await DeliveryDetails(view, "500 E Commerce");
        await ButtonOf(await PageOf(details), AppStrings.ContinueButtonText);
        Assert.True(details.CanMakeFavorite);
        await LeaveOrderTab();
    }

    [Fact]
    public async Task Job08_AnAddressNoStoreDeliversToIsTurnedDown()
    {
        var details = await DeliveryDetails((await DeliveryTab()).View, "600 Congress");
        var page = await PageOf(details);
        await Type(page, "Phone Number", "2105550199");
        await Type(page, "Additional Instructions", "Front desk");
        var tap = Press(page, AppStrings.ContinueButtonText);
        Assert.Contains("Delivery Not Available", await Dialog());
        await tap;
        Assert.IsType<DeliveryDetailsViewModel>(await OnMain(() => Shell.Current.CurrentPage.BindingContext));
        await LeaveOrderTab();
    }

    /// <summary>The Home tab as the user opens it, past the first-run tutorial.</summary>
    static async Task<HomeViewModel> Home()
    {
        await Tab<object>("Home");
        await PastTutorial();
        return await Showing<HomeViewModel>();
    }

    /// <summary>Closes the first-run tutorial if it shows (Home shows it once, after any dialog it opens with).</summary>
    static async Task PastTutorial()
    {
        await Task.Delay(500);
        if (await OnMain(() => Shown().Select(p => p.BindingContext).OfType<TutorialViewModel>().FirstOrDefault()) is { } tutorial)
            await Run(tutorial.CloseCommand);
    }

    /// <summary>The member's ASAP curbside Classic Burger at store 101, paid from the member's card; gives the order's number once its status shows.</summary>
    async Task<long> OrderedAsync(string email)
    {
        lock (app.Backend.Store) app.Backend.Store.Cards[app.Backend.Store.Accounts[email].CardNumber].Balance = 20m;
        await Run((await CheckoutAsync(PickupType.Curbside, 1001)).PlaceOrderCommand);
        return (await Showing<CurbsideOrderStatusViewModel>()).UserOrderInfo.OrderNumber;
    }

    /// <summary>The Order tab's store selection, back at its first page.</summary>
    static async Task<LocationViewModel> OrderTab()
    {
        await OnMain(async () => { await Get<INavigationService>().NavigateToAsync("//Order", null); Get<INavigationService>().ResetCurrentTab(); });
        var location = await Showing<LocationViewModel>();
        await Until(() => location.InitializeAsyncCommand.IsRunning ? null : "", "store selection shown");
        return location;
    }

    /// <summary>Delivery chosen on the Order tab: its view model and its view.</summary>
    static async Task<(DeliveryLocationViewModel, DeliveryLocationView View)> DeliveryTab()
    {
        var location = await OrderTab();
        await Toggle(location, 1);
        var page = await PageOf(location);
        return (location.DeliveryModeViewModel, await OnMain(() => Tree(page).OfType<DeliveryLocationView>().Single()));
    }

    /// <summary>Types into the delivery address search bar and taps its search key.</summary>
    static async Task Search(DeliveryLocationView view, string typed)
    {
        await Task.Delay(1000); // the app searches at most once a second
        var bar = await OnMain(() => Tree(view).OfType<SearchBar>().Single());
        await Type(view, bar.Placeholder, typed);
        await Run(bar.SearchCommand, bar.SearchCommandParameter);
    }

    /// <summary>The address searched for and its first suggestion picked: the delivery details page showing it.</summary>
    static async Task<DeliveryDetailsViewModel> DeliveryDetails(DeliveryLocationView view, string typed)
    {
        await Search(view, typed);
        return await Picked(view);
    }

    /// <summary>The first suggestion picked: the delivery details page showing it.</summary>
    static async Task<DeliveryDetailsViewModel> Picked(DeliveryLocationView view)
    {
        await Select<AutoCompleteAddressItem>(view, s => s.CanSelectItem);
        var details = await Showing<DeliveryDetailsViewModel>();
        await Until(() => details.DeliverAddress, "address shown");
        return details;
    }

    /// <summary>Taps an option of the pickup/delivery toggle.</summary>
    static async Task Toggle(LocationViewModel location, int index)
    {
        await OnMain(() => { for (var i = 0; i < location.LocationModeOptions.Count; i++) location.LocationModeOptions[i].IsSelected = i == index; return 0; });
        await Run(location.LocationModeToggledCommand, location.LocationModeOptions[index]);
    }

    /// <summary>Taps a command that shows a new dialog (not one left open before it), types into its text box and taps a button (the first when null).</summary>
    static async Task<List<string>> NewDialog(System.Windows.Input.ICommand command, string typed = null, string tap = null)
    {
        Func<int> count = () => Shown().OfType<OBDATEC.Mobile.CX.Maui.Controls.CustomDialogView>().Count();
        var before = await OnMain(count);
        _ = Run(command);
        await Until(() => count() > before ? "" : null, "new dialog");
        if (typed != null)
            await OnMain(() => ((IVisualTreeElement)Shown().Last()).GetVisualTreeDescendants().OfType<BindableObject>()
                .Select(e => e.BindingContext).OfType<DialogTextBoxItem>().First().Value = typed);
        return await Dialog(tap);
    }

    /// <summary>Leaves the Order tab as it was found: its first page, in pickup mode.</summary>
    static async Task LeaveOrderTab() => await Toggle(await OrderTab(), 0);
}
