using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.ViewModels.Menu;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Client.Services.Order;
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order;
using static OBDATEC.Mobile.CX.Tests.AppFixture;

namespace OBDATEC.Mobile.CX.Tests.Jobs;

[Collection(AppCollection.Name)]
public class MenuJobTests(AppFixture app)
{
    [Fact]
    public async Task Job09_TheStoresMenuListsItsCategoriesFindsDishesAndOpensACategory()
    {
        var menu = await StoreMenu();
        await Until(() => menu.Items.Any(i => i.ItemTitleText == "Burgers") ? menu : null, "categories");
        Assert.Equal(["Burgers", "Chicken", "Sides & Drinks"], await OnMain(() => menu.Items.Select(i => i.ItemTitleText).ToList()));

        await Run(menu.SearchCommandCommand, "burg");
        Assert.Equal(["Classic Burger", "Double Burger"], menu.Suggestions.Select(s => s.Title));

        await OnMain(() => menu.SelectedItem = menu.Items.First(i => i.ItemTitleText == "Chicken"));
        await Run(menu.MenuItemSelectedCommand);
        var category = await Showing<CategoryViewModel>();
        await Until(() => category.Items.Any(i => i.ItemTitleText == "Chicken Strips") ? category : null, "dishes");
        Assert.Equal("Chicken", category.ViewTitle);
    }

    [Fact]
    public async Task Job10_ACustomizedBurgerLandsInTheCartWithItsToppingsPrice()
    {
        var cart = Get<IShoppingCartService>();
        await OnMain(cart.ClearCacheAsync);
        var category = await OpenCategory("Burgers");
        await OnMain(() => category.SelectedItem = category.Items.First(i => i.ItemTitleText == "Classic Burger"));
        await Run(category.MenuItemSelectedCommand);
        var customize = await Showing<CustomizeViewModel>();
        var cheese = await Until(() => customize.CustomizeRows.GetCustomizeItemViewModels().FirstOrDefault(c => c.Title == "Cheese"), "toppings");
        await Run(customize.CustomizeSelectionCommand, cheese);
        Assert.Equal($"ADD TO ORDER | {6.09m:C2}", customize.CustomizeButtonTitle);

        await Run(customize.SaveSelectionCommand);
        await Showing<MyOrderViewModel>();
        var line = Assert.Single(cart.RecipeViewModels);
        Assert.Equal(("Classic Burger", 6.09m), (line.Name, line.Price));
    }

    static async Task<CategoryViewModel> OpenCategory(string name)
    {
        var menu = await StoreMenu();
        await Until(() => menu.Items.FirstOrDefault(i => i.ItemTitleText == name), "categories");
        await OnMain(() => menu.SelectedItem = menu.Items.First(i => i.ItemTitleText == name));
        await Run(menu.MenuItemSelectedCommand);
        var category = await Showing<CategoryViewModel>();
        return await Until(() => category.Items.Any(i => i.ItemType == MenuLandingItemType.RecipeItem) ? category : null, "dishes");
    }

    /// <summary>The menu of the first store near 78205, opened as the store picker opens it.</summary>
    static async Task<CategoriesViewModel> StoreMenu()
    {
        var found = await Get<ILocationsService>().SearchAsync("78205");
        var store = found.Locations[0].GetUnitLocationService();
        return await Open<CategoriesViewModel>(new Dictionary<string, object> { { "UnitLocationService", store } });
    }
}
