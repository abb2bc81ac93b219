extern alias api;
using OBDATEC.Mobile.CX.Client.Services.Order;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.Services.Navigation;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.OrderStatus;
using static OBDATEC.Mobile.CX.Tests.AppFixture;

namespace OBDATEC.Mobile.CX.Tests.Jobs;

[Collection(AppCollection.Name)]
public class CheckoutJobTests(AppFixture app) : IAsyncLifetime
{
    public Task InitializeAsync() => Task.CompletedTask;

    /// <summary>Leaves the tabs as signing out does (the order tab back on its store page, the cart empty), so no order of this test's user is shown to the next.</summary>
    public Task DisposeAsync() => OnMain(async () =>
    {
        await Get<IShoppingCartService>().ClearCacheAsync();
        await Get<INavigationService>().ResetTabViewsAsync();
    });

    [Fact]
    public async Task Job11_TheCartTotalsItsItemsAndCheckoutOffersTheStoresPickupMethods()
    {
        await SignedInAsync();
        var cart = await CartAsync(null, 1001, 3001);
        Assert.Equal(["Classic Burger", "Fries"], await OnMain(() => cart.CartItemViewModels.Select(i => i.Title).ToList()));
        Assert.Equal(8.75m, await OnMain(() => cart.Total)); // 5.49 + 2.59, 8.25 % tax
        await Run(cart.CheckOutCommand);
        var method = await Settled<PickupMethodViewModel>();
        Assert.Equal(["Front Counter", "Drive-Thru", "Curbside", "Dine-In"], await OnMain(() => method.PickupMethodItems.Where(i => i.Enabled).Select(i => i.PickupType.Text).ToList()));
    }

    [Fact]
    public async Task Job12_ASignedInUserPaysWithTheStoredValueCardAndSeesTheOrdersStatus()
    {
        var email = await SignedInAsync();
        var card = OnBackend(s => s.Cards[s.Accounts[email].CardNumber]);
        OnBackend(s => card.Balance = 20m);
        var checkout = await CheckoutAsync(PickupType.Curbside, 1001);
        Assert.Equal(5.94m, await OnMain(() => checkout.Total));
        await Run(checkout.PlaceOrderCommand);
        var status = await Showing<CurbsideOrderStatusViewModel>();
        var order = OnBackend(s => s.Orders.Values.Single(o => o.Owner?.User.Email == email));
        Assert.Equal(order.Info.OrderNumber, status.UserOrderInfo.OrderNumber);
        Assert.Equal(20m - 5.94m, OnBackend(s => card.Balance));
    }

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
            if (pickupType != null)
                await cart.SavePickupTypeAsync(store.MobileOrderingPickupTypes.First(p => p.PickupType == pickupType));
            await cart.SaveUserMealAsync(meal, location.Id);
            await Get<INavigationService>().NavigateToMyOrderViewAsync(null);
        });
        var shown = await Until(() => Shown().Select(p => p.BindingContext).OfType<MyOrderViewModel>()
            .FirstOrDefault(c => c.CartItemViewModels.Select(i => i.ClientId).SequenceEqual(meal.Recipes.Select(r => r.ClientId))), "cart items");
        return await Settled<MyOrderViewModel>();
    }

    /// <summary>The page's view model once its loads are over (no request for a moment), as the user sees it before tapping.</summary>
    async Task<T> Settled<T>() where T : class
    {
        T shown;
        try { shown = await Showing<T>(); }
        catch (TimeoutException) { throw new Exception("DBG " + await OnMain(() => string.Join(", ", Shown().Select(p => p.GetType().Name)))); }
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
