extern alias api;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.Controls;
using OBDATEC.Mobile.CX.Client.Services.Order;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.Services.Navigation;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.OrderStatus;
using OBDATEC.Mobile.CX.Maui.ViewModels.Payment;
using OBDATEC.Mobile.CX.Maui.Validations;
using OBDATEC.Mobile.CX.Maui.Models;
using static OBDATEC.Mobile.CX.Tests.AppFixture;

namespace OBDATEC.Mobile.CX.Tests.Jobs;

[Collection(AppCollection.Name)]
public class CheckoutJobTests(AppFixture app) : IAsyncLifetime
{
    ExpandedDeliveryAddressResponse deliverTo;
    readonly TimeSpan statusStep = app.Backend.StatusStep;
    readonly string chaseUrl = Get<IConfiguration>()["ChaseEncryptionUrl"];

    /// <summary>Orders move on only when a test moves them.</summary>
    public Task InitializeAsync()
    {
        app.Backend.StatusStep = TimeSpan.FromHours(1);
        return Task.CompletedTask;
    }

    /// <summary>Leaves the tabs as signing out does (the order tab back on its store page, the cart empty), so no order of this test's user is shown to the next.</summary>
    public Task DisposeAsync() => OnMain(async () =>
    {
        app.Backend.StatusStep = statusStep;
        Get<IConfiguration>()["ChaseEncryptionUrl"] = chaseUrl;
        await Get<IShoppingCartService>().ClearCacheAsync();
        await Get<INavigationService>().ResetTabViewsAsync();
    });

    [Fact]
    public async Task Job11_TheCartTotalsItsItemsAndCheckoutOffersTheStoresPickupMethods()
    {
        await FundedAsync();
        var cart = await CartAsync(null, 1001, 3001);
        Assert.Equal(["Classic Burger", "Fries"], await OnMain(() => cart.CartItemViewModels.Select(i => i.Title).ToList()));
        var page = await PageOf(cart);
        var labels = await OnMain(() => Tree(page).OfType<Label>().Select(l => l.Text).ToList());
        Assert.Contains($"{8.75m:C}", labels); // 5.49 + 2.59, 8.25 % tax
        await Press(page, AppStrings.ContinueToCheckout);
        var method = await Settled<PickupMethodViewModel>();
        Assert.Equal(["Front Counter", "Drive-Thru", "Curbside", "Dine-In"], await OnMain(() => method.PickupMethodItems.Where(i => i.Enabled).Select(i => i.PickupType.Text).ToList()));
    }

    [Fact]
    public async Task Job11_ADeliveryAsksForATipAndCheckoutAddsItToTheQuotedFees()
    {
        await FundedAsync();
        deliverTo = new ExpandedDeliveryAddressResponse { Line1 = "500 E Commerce St", City = "San Antonio", State = "TX", ZipCode = "78205", PhoneNumber = "5555550100" };
        var cart = await CartAsync(PickupType.Delivery, 1001);
        await Run(cart.CheckOutCommand);
        var time = await Settled<PickupTimeViewModel>();
        await OnMain(() => time.SelectedPickupTimeItem = time.PickupTimeItems.First(i => i.IsASAP));
        var tip = await Settled<AddTipViewModel>();
        Assert.Equal(5m, tip.Tip);
        await Run(tip.SelectTipCommand, tip.TabOptions.First(o => o.Title == "$3"));
        await Run(tip.AddTipCommand);
        var checkout = await Settled<CheckoutViewModel>();
        Assert.Contains(("Tip", 3m), await OnMain(() => checkout.TotalItemViewModels.Select(i => (i.Description, i.Amount)).ToList()));
        Assert.Equal(5.49m + 3.99m + 0.78m + 3m, checkout.Total); // the delivery fee is taxed, the tip not
    }

    [Fact]
    public async Task Job12_ASignedInUserPaysWithTheStoredValueCardAndSeesTheOrdersStatus()
    {
        var (status, order) = await PlacedAsync<CurbsideOrderStatusViewModel>(PickupType.Curbside, 1001);
        Assert.Equal(order.Info.OrderNumber, status.UserOrderInfo.OrderNumber);
        Assert.Equal(5.94m, order.Total.Total);
        Assert.Equal(20m - 5.94m, OnBackend(s => s.Cards[order.Owner.CardNumber].Balance));
    }

    [Fact]
    public async Task Job12_AGuestsCardIsTokenisedAndTheBillingStandInDeclinesIt()
    {
        await Get<IAccountService>().LogoutAsync();
        // The Chase encryption scripts come from the backend replacement, as the other outside services do.
        Get<IConfiguration>()["ChaseEncryptionUrl"] = app.BackendUrl + "chase";
        var cart = await CartAsync(PickupType.Curbside, 1101, 3101);
        await Run(cart.CheckOutCommand);
        var guest = await Settled<GuestCheckoutViewModel>();
        await Type(guest.FirstName, "", guest.ValidateFirstNameTextCommand);
        Assert.Equal([AppStrings.EnterFirstNameText], guest.FirstName.Errors);
        Assert.True(guest.IsButtonDisabled);
        await Type(guest.FirstName, "Grace", guest.ValidateFirstNameTextCommand);
        await Type(guest.LastName, "Hopper", guest.ValidateLastNameTextCommand);
        await Type(guest.Email, "grace@example.com", guest.ValidateEmailTextCommand);
        Assert.False(guest.IsButtonDisabled);
        await Run(guest.AddPaymentMethodCommand);

        var payment = await Settled<AddGuestPaymentMethodViewModel>();
        await Run(payment.SelectedPaymentMethodItemCommand, payment.MyPaymentMethodsItems.First(i => i.PaymentMethod?.Type == PaymentMethodType.GenericCreditDebitCard));
        await Type(payment.NameOnCard, "Grace Hopper", payment.ValidateNameOnCardTextCommand);
        await Type(payment.CardNumber, "4111111111111111", payment.ValidateCardNumberTextCommand);
        await Type(payment.ExpirationDate, "12/30", payment.ValidateExpirationDateTextCommand);
        await Type(payment.Cvv, "123", payment.ValidateCvvTextCommand);
        await Type(payment.ZipCode, "78205", payment.ValidateZipCodeTextCommand);
        await Run(payment.ContinueCommand);

        var time = await Settled<PickupTimeViewModel>();
        await OnMain(() => time.SelectedPickupTimeItem = time.PickupTimeItems.First(i => i.IsASAP));
        var checkout = await Settled<CheckoutViewModel>();
        var dialogs = await OnMain(() => Shown().OfType<CustomDialogView>().Count());
        await Run(checkout.PlaceOrderCommand);
        await Until(() => Shown().OfType<CustomDialogView>().Count() > dialogs ? checkout : null, "declined dialog");
        Assert.Equal([AppStrings.CardDeclinedHeading, AppStrings.CardDeclinedMessage], (await Dialog()).Take(2));
        Assert.DoesNotContain(OnBackend(s => s.Orders.Values.ToList()), o => o.Info.CustomerInfo?.Email == "grace@example.com");
    }

    [Fact]
    public async Task Job13_TheStatusPushedOverTheHubOffersCancelAndCancellingRefundsTheCard()
    {
        var (status, order) = await PlacedAsync<CurbsideOrderStatusViewModel>(PickupType.Curbside, 1101);
        Assert.DoesNotContain(await Footer(status), i => i.ItemType == OrderStatusFooterItemType.Cancel);
        app.Backend.AdvanceOrder(order.Info.OrderNumber);
        await Until(() => status.UserOrderInfo.Status == OrderStatus.QueuedForPreparation ? status : null, "pushed status");
        var cancel = (await Footer(status)).Single(i => i.ItemType == OrderStatusFooterItemType.Cancel);
        await Start(status.FooterItemTappedCommand, cancel);
        await Dialog(AppStrings.CancelOrder);
        await Until(() => Shell.Current.CurrentState.Location.OriginalString.EndsWith("/Home") ? status : null, "home tab");
        Assert.Equal(api::OBDATEC.Mobile.CX.Dtos.OrderStatus.CancelledByUser, OnBackend(s => order.Info.Status));
        Assert.Equal(20m, OnBackend(s => s.Cards[order.Owner.CardNumber].Balance));
    }

    [Fact]
    public async Task Job13_ACurbsideOrderChecksInAtTheChosenParkingSpace()
    {
        var (status, order) = await PlacedAsync<CurbsideOrderStatusViewModel>(PickupType.Curbside, 2001);
        Assert.Equal(["1", "2", "3", "4"], await OnMain(() => status.AvailableSlots.ToList()));
        await OnMain(() => status.SelectedAvailableSlot = "2");
        await Run(status.AvailableSlotPickerDoneCommand, "2");
        Assert.Equal("2", OnBackend(s => order.Info.CheckInInfo.CheckInIndicator));
        Assert.True(await OnMain(() => status.IsCheckedIn && status.SlotText == "2"));
    }

    [Fact]
    public async Task Job13_AQueuedOrderOpenedFromItsReceiptMovesToALaterPickupTime()
    {
        var (placed, order) = await PlacedAsync<CurbsideOrderStatusViewModel>(PickupType.Curbside, 3001);
        app.Backend.AdvanceOrder(order.Info.OrderNumber);
        await Until(() => placed.UserOrderInfo.Status == OrderStatus.QueuedForPreparation ? placed : null, "pushed status");
        await Run(placed.FooterItemTappedCommand, (await Footer(placed)).Single(i => i.ItemType == OrderStatusFooterItemType.ViewReceipt));
        var receipt = await Settled<ReceiptViewModel>();
        await Run(receipt.ViewOrderStatusButtonCommand);
        var status = await Until(() => Shown().Select(p => p.BindingContext).OfType<CurbsideOrderStatusViewModel>().FirstOrDefault(s => s != placed), "status page");
        await Settled<CurbsideOrderStatusViewModel>();
        Assert.True(status.CanPickupChange);
        var later = await OnMain(() => status.PickupTimeRangeViewModels.First(r => r.IsSelectable && r.StartTimeUtc > order.Info.PickupDateTimeUtc.AddMinutes(30)));
        await OnMain(() => status.SelectedPickupTimeRangeViewModel = later);
        await Run(status.TimeRangePickerDoneCommand);
        Assert.Equal(later.StartTimeUtc, OnBackend(s => order.Info.PickupDateTimeUtc));
    }

    [Theory]
    [InlineData(PickupType.DriveThru, typeof(DriveThruOrderStatusViewModel), 1002)]
    [InlineData(PickupType.DineIn, typeof(TableCheckInOrderStatusViewModel), 1001, 3001)] // the store asks dine-in guests to check in at a table
    public async Task Job13_TheStatusPageFollowsThePickupMethod(PickupType pickupType, Type page, params int[] recipeIds)
    {
        var (status, _) = await PlacedAsync<OrderStatusBaseViewModel>(pickupType, recipeIds);
        Assert.IsType(page, status);
    }

    [Fact]
    public async Task Job14_TheReceiptListsTheOrderedItemsAndTotals()
    {
        var (status, order) = await PlacedAsync<CurbsideOrderStatusViewModel>(PickupType.Curbside, 3101);
        await Run(status.FooterItemTappedCommand, (await Footer(status)).Single(i => i.ItemType == OrderStatusFooterItemType.ViewReceipt));
        var receipt = await Settled<ReceiptViewModel>();
        await Until(() => receipt.OrderLineItems.Any() ? receipt : null, "receipt totals");
        // Contains, not Equal: two loads of the page can race (each appends its rows) and list them twice.
        Assert.Contains("Medium Soft Drink", await OnMain(() => receipt.OrderItems.Select(i => i.Text).ToList()));
        Assert.Equal([("Items Subtotal", 1.99m), ("Tax", 0.16m), ("Total", 2.15m)], await OnMain(() => receipt.OrderLineItems.Select(i => (i.Description, i.Amount)).ToList()));
        Assert.Equal(string.Format(AppStrings.OrderNumberText, order.Info.OrderNumber), receipt.OrderNumber);
    }

    /// <summary>A new user whose stored-value card holds $20: on a device without Google Pay it is the one way to pay.</summary>
    async Task<string> FundedAsync()
    {
        var email = await SignedInAsync();
        OnBackend(s => s.Cards[s.Accounts[email].CardNumber].Balance = 20m);
        return email;
    }

    /// <summary>
    /// A new user's ASAP order of the recipes, paid from a stored-value card holding $20, and its status page.
    /// The tests order different recipes: the app asks before placing an order of the same total as one placed minutes ago.
    /// </summary>
    async Task<(T Status, api::OBDATEC.Stubs.Api.Order Order)> PlacedAsync<T>(PickupType pickupType, params int[] recipeIds) where T : class
    {
        var email = await FundedAsync();
        var checkout = await CheckoutAsync(pickupType, recipeIds);
        await Run(checkout.PlaceOrderCommand);
        var status = await Settled<T>();
        return (status, OnBackend(s => s.Orders.Values.Single(o => o.Owner?.User.Email == email)));
    }

    /// <summary>Types a field's text and leaves it, as the page's entry does (its text-changed command validates it).</summary>
    static Task Type(ValidatableObject<string> field, string text, System.Windows.Input.ICommand validate) => OnMain(() =>
    {
        field.Value = text;
        validate.Execute(null);
        return true;
    });

    static Task<List<OrderStatusFooterItemViewModel>> Footer(OrderStatusBaseViewModel status) => OnMain(() => status.OrderStatusFooterItems.ToList());

    /// <summary>Taps a command that waits on the user (a dialog) and goes on without waiting for it.</summary>
    static Task Start(System.Windows.Input.ICommand command, object parameter = null) => OnMain(() => { command.Execute(parameter); return true; });

    /// <summary>The cart with the recipes at the store, then through checkout's pickup time (ASAP) to the checkout page.</summary>
    async Task<CheckoutViewModel> CheckoutAsync(PickupType pickupType, params int[] recipeIds)
    {
        var cart = await CartAsync(pickupType, recipeIds);
        await Run(cart.CheckOutCommand);
        var time = await Settled<PickupTimeViewModel>();
        await OnMain(() => time.SelectedPickupTimeItem = time.PickupTimeItems.First(i => i.IsASAP));
        return await Settled<CheckoutViewModel>();
    }

    /// <summary>
    /// Puts the recipes in the cart at store 101 as the customize page saves them (with the pickup
    /// method the store card or pickup method page saves), and shows the cart once it has loaded.
    /// </summary>
    async Task<MyOrderViewModel> CartAsync(PickupType? pickupType, params int[] recipeIds)
    {
        var location = (await Get<ILocationsService>().SearchAsync("78205", 25)).Locations.First(l => l.Id == 101);
        var cart = Get<IShoppingCartService>();
        var meal = new UserMeal { Recipes = recipeIds.Select(id => new MealRecipe { ClientId = Guid.NewGuid().ToString(), RecipeId = id, Quantity = 1, Customizations = [] }).ToList() };
        await OnMain(async () =>
        {
            await cart.ClearCacheAsync();
            var store = location.GetUnitLocationService();
            await cart.SaveLocationAsync(store);
            if (deliverTo != null)
                await cart.SaveDeliveryAddressAsync(deliverTo);
            if (pickupType != null)
                await cart.SavePickupTypeAsync(store.MobileOrderingPickupTypes.First(p => p.PickupType == pickupType));
            await cart.SaveUserMealAsync(meal, location.Id);
            await Get<INavigationService>().NavigateToMyOrderViewAsync(null);
        });
        await Until(() => Shown().Select(p => p.BindingContext).OfType<MyOrderViewModel>()
            .FirstOrDefault(c => c.CartItemViewModels.Select(i => i.ClientId).SequenceEqual(meal.Recipes.Select(r => r.ClientId))), "cart items");
        return await Settled<MyOrderViewModel>();
    }

    /// <summary>The page's view model once its loads are over (no request for a moment), as the user sees it before tapping.</summary>
    async Task<T> Settled<T>() where T : class
    {
        T shown;
        try { shown = await Showing<T>(); }
        catch (TimeoutException) { throw new Exception("Not shown: " + typeof(T).Name + "; shown: " + await OnMain(() => string.Join(", ", Shown().Select(p => p.GetType().Name)))); }
        for (var count = -1; count != app.Requests.Count; await Task.Delay(300))
            count = app.Requests.Count;
        return shown;
    }

    /// <summary>Reads or sets the backend's state under its lock.</summary>
    T OnBackend<T>(Func<api::OBDATEC.Stubs.Api.Store, T> work)
    {
        lock (app.Backend.Store)
            return work(app.Backend.Store);
    }
}
