using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.ViewModels.Menu;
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

    /// <summary>The menu of the first store near 78205, opened as the store picker opens it.</summary>
    static async Task<CategoriesViewModel> StoreMenu()
    {
        var found = await Get<ILocationsService>().SearchAsync("78205");
        var store = found.Locations[0].GetUnitLocationService();
        return await Open<CategoriesViewModel>(new Dictionary<string, object> { { "UnitLocationService", store } });
    }
}
