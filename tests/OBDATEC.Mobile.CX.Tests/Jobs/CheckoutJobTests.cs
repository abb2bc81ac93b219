/*
 * Drives ordering from the cart through pickup method, pickup time, tip, checkout and payment to
 * the status, receipt and help pages. Each result is checked in the test backend's Store
 * (accounts, stored-value cards, orders), which OnBackend reads under its lock. The extern alias
 * api reaches the backend's types, such as its own OrderStatus and Order, apart from the app's
 * types of the same names. InitializeAsync holds orders at their placed status so tests move them
 * with AdvanceOrder, and DisposeAsync undoes each setting a test may change and empties the cart
 * and tabs. Most tests reach a placed order through PlacedAsync, which funds a new user with
 * FundedAsync and then orders with OrderedAsync.
 */
extern alias api;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.Controls;
using OBDATEC.Mobile.CX.Client.Services.Order;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Navigation;
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization;
using OBDATEC.Mobile.CX.Maui.ViewModels.Menu;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.OrderStatus;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.OrderStatus;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.Templates;
using OBDATEC.Mobile.CX.Maui.ViewModels.Payment;
using OBDATEC.Mobile.CX.Maui.ViewModels.Reward;
using OBDATEC.Mobile.CX.Maui.ViewModels.CustomerSupport;
using OBDATEC.Mobile.CX.Maui.Models;
using static OBDATEC.Mobile.CX.Tests.AppFixture;

namespace OBDATEC.Mobile.CX.Tests.Jobs;

[Collection(AppCollection.Name)]
public class CheckoutJobTests(AppFixture app) : IAsyncLifetime
{
    /// <summary>
    /// Read once per test, since xUnit builds a new instance for each, so DisposeAsync can put the
    /// backend's step back.
    /// </summary>
    readonly TimeSpan statusStep = app.Backend.StatusStep;
    /// <summary>
    /// Kept so the guest test's change to this setting can be undone.
    /// </summary>
    readonly string chaseUrl = Get<IConfiguration>()["ChaseEncryptionUrl"];

    /// <summary>Orders move on only when a test moves them.</summary>
    public Task InitializeAsync()
    {
        // An hour per step keeps every order at its placed status for the length of a test.
        app.Backend.StatusStep = TimeSpan.FromHours(1);
        return Task.CompletedTask;
    }

    /// <summary>Leaves the tabs as signing out does (the order tab back on its store page, the cart empty), so no order of this test's user is shown to the next.</summary>
    public Task DisposeAsync() => OnMain(async () =>
    {
        app.Backend.StatusStep = statusStep;
        // Card payments are declined again after a test that approved them.
        app.Backend.ApprovePayments = false;
        Get<IConfiguration>()["ChaseEncryptionUrl"] = chaseUrl;
        // The cached cart is cleared and the tabs reset on the main thread, after the backend
        // settings are restored.
        await Get<IShoppingCartService>().ClearCacheAsync();
        await Get<INavigationService>().ResetTabViewsAsync();
    });

    [Fact]
    public async Task Job11_TheCartTotalsItsItemsAndCheckoutOffersTheStoresPickupMethods()
    {
        await FundedAsync();
        // Recipes 1001 and 3001, with no pickup method passed.
        var cart = await CartAsync(null, [1001, 3001]);
        Assert.Equal(["Classic Burger", "Fries"], await OnMain(() => cart.CartItemViewModels.Select(i => i.Title).ToList()));
        var page = await PageOf(cart);
        var labels = await OnMain(() => Texts(page).ToList());
        // Worked: 5.49 + 2.59 = 8.08, and tax of 8.08 × 0.0825 = 0.6666 rounds to 0.67, for a
        // total of 8.75, formatted as currency in the running culture.
        Assert.Contains($"{8.75m:C}", labels); // 5.49 + 2.59, 8.25 % tax
        await Press(page, AppStrings.ContinueToCheckout);
        var method = await Settled<PickupMethodViewModel>();
        // Only the enabled methods, in the order the page lists them.
        Assert.Equal(["Drive-Thru", "Curbside", "Dine-In", "Takeout"], await OnMain(() => method.PickupMethodItems.Where(i => i.Enabled).Select(i => i.PickupType.Text).ToList()));
        await Select<PickupMethodItemViewModel>(await PageOf(method), i => i.PickupType.PickupType == PickupType.Curbside);
        await Settled<PickupTimeViewModel>();
        // The chosen method is stored in the cart's cache.
        Assert.Equal(PickupType.Curbside, (await Get<IShoppingCartService>().GetCachedPickupType()).PickupType);
    }

    [Fact]
    public async Task Job11_ADeliveryAsksForATipAndCheckoutAddsItToTheQuotedFeesAndIsPlaced()
    {
        var email = await FundedAsync();
        var deliverTo = new ExpandedDeliveryAddressResponse { Line1 = "500 E Commerce St", City = "San Antonio", State = "TX", ZipCode = "78205", PhoneNumber = "5555550100" };
        // A delivery cart of one Classic Burger to that address.
        var cart = await CartAsync(PickupType.Delivery, [1001], deliverTo);
        // The store's delivery schedule in force now caps a delivery at $10, so a second burger is told of it.
        var item = await ItemView<CartItemViewModel>(await PageOf(cart), i => i.RecipeId == 1001);
        var stepper = await OnMain(() => Tree(item).OfType<CustomStepperView>().Single());
        // Started, not run: the increment stops on a dialog, which is answered below.
        await Start(stepper.IncrementButtonInternalCommand);
        // Two burgers at 2 × 5.49 = 10.98 pass the $10 cap, and the message ends with the cap.
        Assert.Contains(AppStrings.DeliveryLimitExceededAlertMessage + "$10.00", await Dialog(AppStrings.OkGotItButton));
        // Back to one burger before checking out.
        await Run(stepper.DecrementButtonInternalCommand);
        await Press(await PageOf(cart), AppStrings.ContinueToCheckout);
        var time = await Settled<PickupTimeViewModel>();
        // Choosing the ASAP slot moves on to the tip page.
        await OnMain(() => time.SelectedPickupTimeItem = time.PickupTimeItems.First(i => i.IsASAP));
        var tip = await Settled<AddTipViewModel>();
        // The tip starts at $5 before the $3 option is picked.
        Assert.Equal(5m, tip.Tip);
        await Run(tip.SelectTipCommand, tip.TabOptions.First(o => o.Title == "$3"));
        await Run(tip.AddTipCommand);
        var checkout = await Settled<CheckoutViewModel>();
        var lines = await OnMain(() => checkout.TotalItemViewModels.Select(i => (i.Description, i.Amount)).ToList());
        Assert.Contains(("Service Fee", 0.99m), lines);
        Assert.Contains(("Tip", 3m), lines);
        // Worked: the taxed base is 5.49 + 3.99 + 0.99 = 10.47, and tax of 10.47 × 0.0825 = 0.864
        // rounds to 0.86; adding the $3 tip gives 14.33.
        Assert.Equal(5.49m + 3.99m + 0.99m + 0.86m + 3m, checkout.Total); // the delivery and service fees are taxed, the tip not

        await Run(checkout.PlaceOrderCommand);
        await Settled<DeliveryOrderStatusViewModel>();
        // The backend's total for this user's one order matches the checkout page.
        Assert.Equal(checkout.Total, OnBackend(s => s.Orders.Values.Single(o => o.Owner?.User.Email == email)).Total.Total);
    }

    [Fact]
    public async Task Job12_ASignedInUserPaysWithTheStoredValueCardAndSeesTheOrdersStatus()
    {
        var email = await FundedAsync();
        // One item of recipe 1101 in a curbside cart; by the total below it costs 7.29.
        var cart = await CartAsync(PickupType.Curbside, [1101]);
        // fries, a dish without options, added from the cart's menu
        await Press(await PageOf(cart), AppStrings.AddMoreItems);
        var menu = await Showing<CategoriesViewModel>();
        // Waits until the menu lists its Sides & Drinks category.
        var category = await Until(() => menu.Items.FirstOrDefault(i => i.ItemTitleText == "Sides & Drinks"), "the menu");
        await OnMain(() => menu.SelectedItem = category);
        var sides = await Showing<CategoryViewModel>();
        var fries = await Until(() => sides.Items.FirstOrDefault(i => i.ItemTitleText == "Fries"), "the sides");
        await OnMain(() => sides.SelectedItem = fries);
        // The add button's label carries the item's price.
        await Press(await PageOf(await Showing<CustomizeViewModel>()), $"ADD TO ORDER | {2.59m:C2}");
        cart = await Settled<MyOrderViewModel>();
        var page = await PageOf(cart);
        // Worked: 7.29 + 2.59 = 9.88, and tax of 0.8151 rounds to 0.82, for a total of 10.70.
        Assert.Contains($"{10.70m:C}", await OnMain(() => Texts(page).ToList())); // 7.29 + 2.59, 8.25 % tax

        await Press(page, AppStrings.ContinueToCheckout);
        var time = await Settled<PickupTimeViewModel>();
        await OnMain(() => time.SelectedPickupTimeItem = time.PickupTimeItems.First(i => i.IsASAP));
        await Run((await Settled<CheckoutViewModel>()).PlaceOrderCommand);
        var status = await Settled<CurbsideOrderStatusViewModel>();
        var order = OnBackend(s => s.Orders.Values.Single(o => o.Owner?.User.Email == email));
        Assert.Equal(order.Info.OrderNumber, status.UserOrderInfo.OrderNumber);
        Assert.Equal(10.70m, order.Total.Total);
        // Paid from the card: 20 − 10.70 leaves 9.30.
        Assert.Equal(20m - 10.70m, OnBackend(s => s.Cards[order.Owner.CardNumber].Balance));

        // Rewards, then Order again: the store list, and a second order, fries found on the store's menu
        await Tab<RewardsViewModel>("Rewards");
        await OrderFromMenuAsync("fries", 2.59m);
        var method = await Settled<PickupMethodViewModel>();
        await Select<PickupMethodItemViewModel>(await PageOf(method), i => i.PickupType.PickupType == PickupType.Curbside);
        time = await Settled<PickupTimeViewModel>();
        await OnMain(() => time.SelectedPickupTimeItem = time.PickupTimeItems.First(i => i.IsASAP));
        await Run((await Settled<CheckoutViewModel>()).PlaceOrderCommand);
        // A new order number shows this is the second order's page.
        Assert.NotEqual(order.Info.OrderNumber, (await Settled<CurbsideOrderStatusViewModel>()).UserOrderInfo.OrderNumber);
        // Second total: tax on 2.59 is 0.2137, which rounds to 0.21, giving 2.80; the totals are
        // listed in the order placed.
        Assert.Equal([10.70m, 2.80m], OnBackend(s => s.Orders.Values.Where(o => o.Owner?.User.Email == email).Select(o => o.Total.Total).ToList()));
    }

    [Fact]
    public async Task Job12_AGuestsCardIsTokenisedAndTheBillingStandInDeclinesIt()
    {
        // Signed out, so checkout takes the guest route.
        await Get<IAccountService>().LogoutAsync();
        // The Chase encryption scripts come from the backend replacement, as the other outside services do.
        Get<IConfiguration>()["ChaseEncryptionUrl"] = app.BackendUrl + "chase";
        // the store's Order now on the Order tab's pickup list, a Double Burger found on its menu
        await OrderFromMenuAsync("double", 7.29m);
        // Ordering while signed out leads to guest checkout.
        var guest = await Settled<GuestCheckoutViewModel>();
        var page = await PageOf(guest);
        await Type(page, "First Name", "");
        // Clearing the first name gives exactly one error and disables the button.
        Assert.Equal([AppStrings.EnterFirstNameText], guest.FirstName.Errors);
        Assert.True(guest.IsButtonDisabled);
        await Type(page, "First Name", "Wren");
        await Type(page, "Last Name", "Tallow");
        // This email is how the guest's order is found in the backend later.
        await Type(page, "Recipient Email", "wren@example.com");
        await Press(page, "ADD PAYMENT METHOD");

        var payment = await Settled<AddGuestPaymentMethodViewModel>();
        // The generic credit/debit card option is picked from the payment list.
        await Run(payment.SelectedPaymentMethodItemCommand, payment.MyPaymentMethodsItems.First(i => i.PaymentMethod?.Type == PaymentMethodType.GenericCreditDebitCard));
        page = await PageOf(payment);
        await Type(page, "Name On Card", "Wren Tallow");
        await Type(page, "Card Number", "4111 1111 1111 1111"); // as a card reads
        await Type(page, "Expiration Date", "1230");
        await Type(page, "CVV", "123");
        await Type(page, "ZIP Code", "78205");
        await Press(page, "CONTINUE");

        var method = await Settled<PickupMethodViewModel>();
        await Select<PickupMethodItemViewModel>(await PageOf(method), i => i.PickupType.PickupType == PickupType.Curbside);
        var time = await Settled<PickupTimeViewModel>();
        await OnMain(() => time.SelectedPickupTimeItem = time.PickupTimeItems.First(i => i.IsASAP));
        var checkout = await Settled<CheckoutViewModel>();
        // Dialogs are counted before placing, so the declined dialog is recognised as a new one.
        var dialogs = await OnMain(() => Shown().OfType<CustomDialogView>().Count());
        await Run(checkout.PlaceOrderCommand);
        await Until(() => Shown().OfType<CustomDialogView>().Count() > dialogs ? checkout : null, "declined dialog");
        // The first two texts of that dialog are its heading and message.
        Assert.Equal([AppStrings.CardDeclinedHeading, AppStrings.CardDeclinedMessage], (await Dialog()).Take(2));
        // A declined payment leaves no order for the guest.
        Assert.DoesNotContain(OnBackend(s => s.Orders.Values.ToList()), o => o.Info.CustomerInfo?.Email == "wren@example.com");
        // With payments now approved, the same checkout places the order.
        app.Backend.ApprovePayments = true;
        await Run(checkout.PlaceOrderCommand);
        await Settled<CurbsideOrderStatusViewModel>();
        // Worked: tax of 7.29 × 0.0825 = 0.6014 rounds to 0.60, for a total of 7.89.
        Assert.Equal(7.89m, OnBackend(s => s.Orders.Values.Single(o => o.Info.CustomerInfo?.Email == "wren@example.com")).Total.Total);

        await Tab<RewardsViewModel>("Rewards"); // where a guest is offered to sign in
        // a member who signs in next orders under their own name and email, the guest's total without being asked about it
        var (_, order) = await PlacedAsync<CurbsideOrderStatusViewModel>(PickupType.Curbside, 1101);
        // The order's customer info comes from the member's account, not from the guest details
        // entered before.
        Assert.Equal((order.Owner.User.FirstName, order.Owner.User.Email), (order.Info.CustomerInfo.FirstName, order.Info.CustomerInfo.Email));
    }

    [Fact]
    public async Task Job13_TheStatusPushedOverTheHubOffersCancelAndCancellingRefundsTheCard()
    {
        var (status, order) = await PlacedAsync<CurbsideOrderStatusViewModel>(PickupType.Curbside, 1101);
        // At the placed status no Cancel item is offered.
        Assert.DoesNotContain(await Footer(status), i => i.ItemType == OrderStatusFooterItemType.Cancel);
        app.Backend.AdvanceOrder(order.Info.OrderNumber);
        // Polls until the pushed QueuedForPreparation status reaches the page.
        await Until(() => status.UserOrderInfo.Status == OrderStatus.QueuedForPreparation ? status : null, "pushed status");
        var cancel = (await Footer(status)).Single(i => i.ItemType == OrderStatusFooterItemType.Cancel);
        // Started, not run: cancelling stops on a confirm dialog, which is answered with
        // CancelOrder.
        await Start(status.FooterItemTappedCommand, cancel);
        await Dialog(AppStrings.CancelOrder);
        // A cancelled order sends the app to the Home tab.
        await Until(() => Shell.Current.CurrentState.Location.OriginalString.EndsWith("/Home") ? status : null, "home tab");
        // The api:: prefix names the backend's status enum, apart from the app's OrderStatus.
        Assert.Equal(api::OBDATEC.Mobile.CX.Dtos.OrderStatus.CancelledByUser, OnBackend(s => order.Info.Status));
        // The card's balance is back to the full $20.
        Assert.Equal(20m, OnBackend(s => s.Cards[order.Owner.CardNumber].Balance));
    }

    [Fact]
    public async Task Job13_ACurbsideOrderChecksInAtTheChosenParkingSpace()
    {
        var (status, order) = await PlacedAsync<CurbsideOrderStatusViewModel>(PickupType.Curbside, 2001);
        // This store offers four curbside spaces.
        Assert.Equal(["1", "2", "3", "4"], await OnMain(() => status.AvailableSlots.ToList()));
        var page = await PageOf(status);
        await Press(page, AppStrings.SelectCurbsideNumber);
        // Choosing space 2 in the picker checks the order in with that number.
        await Pick(page, "Select Number", "2");
        Assert.Equal("2", OnBackend(s => order.Info.CheckInInfo.CheckInIndicator));
        Assert.True(await OnMain(() => status.IsCheckedIn && status.SlotText == "2"));
    }

    [Fact]
    public async Task Job13_ACurbsideOrderChecksInWithoutASpaceNumberByTheVehicleChosen()
    {
        var (status, order) = await PlacedAsync<CurbsideOrderStatusViewModel>(PickupType.Curbside, 2002);
        // Not awaited: the check-in finishes only once the popup's button is pressed.
        var checkingIn = Press(await PageOf(status), AppStrings.CheckInNoNumberButton);
        var popup = await PageOf(await Showing<CheckInWithoutSpaceNumberViewModel>());
        await Pick(popup, AppStrings.TypeOfVehicle, "Truck");
        await Pick(popup, AppStrings.ColorOfVehicle, "Red");
        await Press(popup, AppStrings.CheckInButton);
        await checkingIn;
        Assert.True(await OnMain(() => status.IsVehicleCheckedIn));
        // No space number is stored, but a check-in time is.
        Assert.Equal((null, true), OnBackend(s => (order.Info.CheckInInfo.CheckInIndicator, order.Info.CheckInInfo.CheckedInTimeUtc != null)));
    }

    [Fact]
    public async Task Job13_AQueuedOrderOpenedFromItsReceiptMovesToALaterPickupTime()
    {
        var (placed, order) = await PlacedAsync<CurbsideOrderStatusViewModel>(PickupType.Curbside, 3001);
        // Moved on one status, to the QueuedForPreparation that is awaited next.
        app.Backend.AdvanceOrder(order.Info.OrderNumber);
        await Until(() => placed.UserOrderInfo.Status == OrderStatus.QueuedForPreparation ? placed : null, "pushed status");
        await Touch(await PageOf(placed), AppStrings.ViewReceipt);
        await Press(await PageOf(await Settled<ReceiptViewModel>()), AppStrings.ViewCurrentOrder);
        // The receipt opens a second status page, told apart from the first by reference.
        var status = await Until(() => Shown().Select(p => p.BindingContext).OfType<CurbsideOrderStatusViewModel>().FirstOrDefault(s => s != placed), "status page");
        await Settled<CurbsideOrderStatusViewModel>();
        Assert.True(status.CanPickupChange);
        // The first selectable range that starts more than 30 minutes after the current pickup
        // time.
        var later = await OnMain(() => status.PickupTimeRangeViewModels.First(r => r.IsSelectable && r.StartTimeUtc > order.Info.PickupDateTimeUtc.AddMinutes(30)));
        var page = await PageOf(status);
        await Touch(page, AppStrings.ChangeYourPickupTime);
        await Pick(page, "Select A Time", later.DisplayTimeRangeWithSuffix);
        // The backend's pickup time is now the chosen range's start.
        Assert.Equal(later.StartTimeUtc, OnBackend(s => order.Info.PickupDateTimeUtc));

        // cancelled there, the order goes home; the member's next order's status page still follows the pushes
        var cancelling = Tap(status.FooterItemTappedCommand, (await Footer(status)).Single(i => i.ItemType == OrderStatusFooterItemType.Cancel));
        await Dialog(AppStrings.CancelOrder);
        await cancelling;
        await Run((await TabOpened<TutorialViewModel>("Home")).CloseCommand); // Home opens with its first-run tutorial
        // The same member places a drive-thru order of recipe 1002, whose status page must still
        // update from pushes.
        var (next, nextOrder) = await OrderedAsync<DriveThruOrderStatusViewModel>(order.Owner.User.Email, PickupType.DriveThru, 1002);
        app.Backend.AdvanceOrder(nextOrder.Info.OrderNumber);
        await Until(() => next.UserOrderInfo.Status == OrderStatus.QueuedForPreparation ? next : null, "pushed status of the next order");
    }

    [Theory]
    [InlineData(PickupType.DriveThru, typeof(DriveThruOrderStatusViewModel), 1002)]
    [InlineData(PickupType.DineIn, typeof(TableCheckInOrderStatusViewModel), 1001, 3001)] // the store asks dine-in guests to check in at a table
    [InlineData(PickupType.TakeOut, typeof(TakeOutOrderStatusViewModel), 1001, 3101)] // counter pickup
    public async Task Job13_TheStatusPageFollowsThePickupMethod(PickupType pickupType, Type page, params int[] recipeIds)
    {
        // Asked for as the base type so any status page is accepted; IsType then checks the exact
        // one.
        var (status, _) = await PlacedAsync<OrderStatusBaseViewModel>(pickupType, recipeIds);
        Assert.IsType(page, status);
    }

    [Fact]
    public async Task Job14_TheReceiptShowsTheOrderAndItsHelpCallsTheStoreOrOffersTheFaq()
    {
        var (status, order) = await PlacedAsync<CurbsideOrderStatusViewModel>(PickupType.Curbside, 3101);
        await Touch(await PageOf(status), AppStrings.ViewReceipt);
        var receipt = await Settled<ReceiptViewModel>();
        // Waits until the totals are loaded.
        await Until(() => receipt.OrderLineItems.Any() ? receipt : null, "receipt totals");
        // Contains, not Equal: two loads of the page can race (each appends its rows) and list them twice.
        Assert.Contains("Medium Soft Drink", await OnMain(() => receipt.OrderItems.Select(i => i.Text).ToList()));
        // Worked: tax of 1.99 × 0.0825 = 0.1642 rounds to 0.16, for a total of 2.15.
        Assert.Equal([("Items Subtotal", 1.99m), ("Tax", 0.16m), ("Total", 2.15m)], await OnMain(() => receipt.OrderLineItems.Select(i => (i.Description, i.Amount)).ToList()));
        var page = await PageOf(receipt);
        // Some text on the page holds the order number; null texts are skipped.
        Assert.Contains(await OnMain(() => Texts(page).ToList()), text => text?.Contains(order.Info.OrderNumber.ToString()) == true);

        // Help is opened once for each choice; each press shows a fresh action sheet and is
        // awaited after the choice is tapped.
        foreach (var choice in new[] { AppStrings.CallRestaurant, AppStrings.BrowseFaq })
        {
            var help = Press(page, AppStrings.INeedHelp);
            var sheet = await Until(() => DeviceDialog.Shown.LastOrDefault(), "help action sheet");
            // The sheet's choices come in this order, with Cancel last.
            Assert.Equal([AppStrings.BrowseFaq, AppStrings.CallRestaurant, AppStrings.ContactUsText, AppStrings.CancelButton], sheet.Choices);
            await OnMain(() => { sheet.Tap(choice); return 0; });
            await help;
        }
        // Calling the store started a tel: link.
        Assert.Equal(new Uri("tel:2105550101"), DeviceApps.Started.Last(u => u.Scheme == "tel"));
        // Browsing the FAQ opened the FAQ page.
        await Showing<FaqsViewModel>();
    }

    /// <summary>A new user whose stored-value card holds $20: on a device without Google Pay it is the one way to pay.</summary>
    async Task<string> FundedAsync()
    {
        var email = await SignedInAsync();
        // The card balance is set under the backend's lock.
        OnBackend(s => s.Cards[s.Accounts[email].CardNumber].Balance = 20m);
        return email;
    }

    /// <summary>
    /// A new user's ASAP order of the recipes, paid from a stored-value card holding $20, and its status page.
    /// The tests order different recipes: the app asks before placing an order of the same total as one placed minutes ago.
    /// </summary>
    async Task<(T Status, api::OBDATEC.Stubs.Api.Order Order)> PlacedAsync<T>(PickupType pickupType, params int[] recipeIds) where T : class =>
        await OrderedAsync<T>(await FundedAsync(), pickupType, recipeIds);

    /// <summary>The member's ASAP order of the recipes, paid from the stored-value card, and its status page.</summary>
    async Task<(T Status, api::OBDATEC.Stubs.Api.Order Order)> OrderedAsync<T>(string email, PickupType pickupType, params int[] recipeIds) where T : class
    {
        var checkout = await CheckoutAsync(pickupType, recipeIds);
        // Placing the order leads to the status page of type T.
        await Run(checkout.PlaceOrderCommand);
        var status = await Settled<T>();
        // The last order listed for this email is the one just placed.
        return (status, OnBackend(s => s.Orders.Values.Last(o => o.Owner?.User.Email == email)));
    }

    /// <summary>
    /// The footer items are copied on the main thread.
    /// </summary>
    static Task<List<OrderStatusFooterItemViewModel>> Footer(OrderStatusBaseViewModel status) => OnMain(() => status.OrderStatusFooterItems.ToList());

    /// <summary>Taps a command that waits on the user (a dialog) and goes on without waiting for it.</summary>
    static Task Start(System.Windows.Input.ICommand command, object parameter = null) => OnMain(() => { command.Execute(parameter); return true; });

    /// <summary>Reads or sets the backend's state under its lock.</summary>
    T OnBackend<T>(Func<api::OBDATEC.Stubs.Api.Store, T> work)
    {
        // Locks the same Store object that AccountJobTests locks, so this test's reads and writes
        // don't overlap with other work under that lock.
        lock (app.Backend.Store)
            return work(app.Backend.Store);
    }
}
