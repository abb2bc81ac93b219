/*
 * End-to-end tests that drive the running app through its view models: the store menu and search,
 * an offer's menu, customizing dishes and meals, the nutrition page, special instructions, and
 * saving, reordering and deleting favorite orders. Every test opens the store's menu through the
 * StoreMenu and OpenCategory helpers at the bottom, then moves from page to page with Showing.
 * State the UI owns is read or changed inside OnMain, and asynchronous loads are awaited through
 * Until, which each test hands a lambda that yields null until the awaited thing appears. The
 * shopping cart service is shared, so the cart tests clear it before they start. DisposeAsync puts
 * the app back on its home page after each test.
 */
using OBDATEC.Mobile.CX.Client.Services.Order;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Favorite;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.Services.Offers;
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization;
using OBDATEC.Mobile.CX.Maui.ViewModels.Menu;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.Customization;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order;
using static OBDATEC.Mobile.CX.Tests.AppFixture;

namespace OBDATEC.Mobile.CX.Tests.Jobs;

/// <summary>
/// xUnit runs the tests of one collection one at a time and hands them the same AppFixture, so
/// every test here drives one app instance in turn.
/// </summary>
[Collection(AppCollection.Name)]
public class MenuJobTests(AppFixture app) : IAsyncLifetime
{
    /// <summary>
    /// Nothing to prepare: each test opens the pages it needs from the store's menu.
    /// </summary>
    public Task InitializeAsync() => Task.CompletedTask;

    /// <summary>Back to the page the app starts on, as the next test expects to find it.</summary>
    public async Task DisposeAsync()
    {
        // A route starting with "//" is an absolute Shell route, so the pages this test pushed are
        // dropped rather than left under the home page.
        await OnMain(() => Shell.Current.GoToAsync("//HomeView"));
        await Task.Yield(); // off the app's main thread, where OnMain's await may have left this
    }

    [Fact]
    public async Task Job09_TheStoresMenuListsItsCategoriesFindsDishesAndOpensACategory()
    {
        var menu = await StoreMenu();
        // The categories load after the page opens, so this waits for the Burgers row before the
        // exact list is compared.
        await Until(() => menu.Items.Any(i => i.ItemTitleText == "Burgers") ? menu : null, "categories");
        Assert.Equal(["Burgers", "Chicken", "Sides & Drinks"], await OnMain(() => menu.Items.Select(i => i.ItemTitleText).ToList()));

        // "burg" has more than three letters and matches both burgers, so the suggestions hold
        // exactly those two, in this order.
        await Run(menu.SearchCommandCommand, "burg");
        Assert.Equal(["Classic Burger", "Double Burger"], menu.Suggestions.Select(s => s.Title));
        // Picking the second suggestion, the Double Burger, opens that dish's customize page.
        await OnMain(() => menu.SelectedRecipeItem = menu.Suggestions[1]);
        var dish = await Showing<CustomizeViewModel>();
        Assert.Equal("Double Burger", (await Until(() => dish.RecipeViewModel, "the dish")).Name);

        // This reopens the store's menu and taps Chicken, whose page lists only the strips.
        var category = await OpenCategory("Chicken");
        Assert.Equal("Chicken", category.ViewTitle);
        Assert.Equal(["Chicken Strips"], category.Items.Select(i => i.ItemTitleText));
    }

    [Theory]
    [InlineData("bu", "")]                         // under three letters nothing is searched
    [InlineData("STRIPS chick", "Chicken Strips")] // every word, in any order and case
    [InlineData("burger fries", "(none)")]         // no dish has both words: one row that can't be picked
    public async Task Job09_SearchNeedsThreeLettersAndEveryWord(string text, string shown)
    {
        var menu = await StoreMenu();
        await Run(menu.SearchCommandCommand, text);
        // Rows that can't be picked are written as "(none)", and the titles are joined by commas,
        // so no suggestions at all gives the empty string that the "bu" case expects.
        Assert.Equal(shown, string.Join(",", menu.Suggestions.Select(s => s.CanSelectItem ? s.Title : "(none)")));
    }

    [Fact]
    public async Task Job09_AnOffersMenuListsItsDishAndTheDishTakesItsDiscount()
    {
        var store = await Store();
        var offer = await Get<IOffersService>().GetOfferAsync("BURGER1", false);
        // The offer travels with the store inside a MealContext, so the menu shows the offer's
        // dishes under the offer's title instead of the store's categories.
        var menu = await Open<CategoriesViewModel>(new Dictionary<string, object> { { "UnitLocationService", store }, { "MealContext", new MealContext { Location = store, Offer = offer } } });
        // Waits for the first dish row, which appears only once the offer's menu has loaded.
        var burger = await Until(() => menu.Items.FirstOrDefault(i => i.ItemType == MenuLandingItemType.RecipeItem), "the offer's dishes");
        Assert.Equal("$1 off a burger", menu.PageTitle);
        Assert.Equal(["Classic Burger"], await OnMain(() => menu.Items.Select(i => i.ItemTitleText).ToList()));

        await OnMain(() => menu.SelectedItem = burger);
        var customize = await Showing<CustomizeViewModel>();
        // The button's price is read only after the customize rows exist, because the page fills
        // them in after it opens.
        await Until(() => customize.CustomizeRows.GetCustomizeItemViewModels().Any() ? customize : null, "the burger");
        // $4.49 is the burger's price with the offer's discount taken off.
        Assert.Equal($"ADD TO ORDER | {4.49m:C2}", customize.CustomizeButtonTitle);
    }

    [Fact]
    public async Task Job10_ACustomizedBurgerLandsInTheCartWithItsToppingsPrice()
    {
        var cart = Get<IShoppingCartService>();
        // Clearing the cart first means lines left by earlier tests can't spoil the counts and
        // positions checked below.
        await OnMain(cart.ClearCacheAsync);
        var customize = await BurgerWithCheese();
        Assert.Equal($"ADD TO ORDER | {6.09m:C2}", customize.CustomizeButtonTitle);
        Assert.False(customize.CustomizeButtonDisabled);
        var items = customize.CustomizeRows.GetCustomizeItemViewModels();
        Assert.True(items.First(c => c.Title == "Regular Bun").IsSelected); // the burger's own bun
        await Run(customize.CustomizeSelectionCommand, items.First(c => c.Title == "Texas Toast")); // the required bun's other choice
        // Swapping the Regular Bun for Texas Toast raises the price from $6.09 to $6.89, so the
        // toast costs $0.80 more.
        Assert.Equal($"ADD TO ORDER | {6.89m:C2}", customize.CustomizeButtonTitle);

        await Run(customize.SaveSelectionCommand);
        var order = await Showing<MyOrderViewModel>();
        // Assert.Single fails the wait at once if more than one line arrives, instead of polling
        // on.
        var line = await Until(() => cart.RecipeViewModels.Count > 0 ? Assert.Single(cart.RecipeViewModels) : null, "the cart's line");
        // The summary lists the chosen options in the order of the customize rows, with the bun
        // last.
        Assert.Equal(("Classic Burger", 6.89m, "Cheese (American Cheese), Veggies (Lettuce), Texas Toast"), (line.Name, line.Price, line.WhatsOnItSummaryDescriptions));

        // a dish without options, added from the cart's menu, joins it once at its price
        await Press(await PageOf(order), AppStrings.AddMoreItems);
        // Add More Items opens the menu again from the cart, and its Sides & Drinks entry is
        // tapped.
        var sides = await OpenCategory(await Showing<CategoriesViewModel>(), "Sides & Drinks");
        await OnMain(() => sides.SelectedItem = sides.Items.First(i => i.ItemTitleText == "Fries"));
        var fries = await Showing<CustomizeViewModel>();
        // The button is found by its text, so this also checks that the fries cost $2.59.
        await Press(await PageOf(fries), $"ADD TO ORDER | {2.59m:C2}");
        await Showing<MyOrderViewModel>();
        // The cart fills its lines after the order page opens, so this waits for the second one.
        await Until(() => cart.RecipeViewModels.Count > 1 ? order : null, "the fries' line");
        // Lines keep the order they were added in: the burger first, then the fries.
        Assert.Equal([("Classic Burger", 6.89m), ("Medium Fries", 2.59m)], await OnMain(() => cart.RecipeViewModels.Select(r => (r.Name, r.Price)).ToList()));

        // a drink comes with its own ice
        await Press(await PageOf(order), AppStrings.AddMoreItems);
        var drinks = await OpenCategory(await Showing<CategoriesViewModel>(), "Sides & Drinks");
        await OnMain(() => drinks.SelectedItem = drinks.Items.First(i => i.ItemTitleText == "Soft Drink"));
        var drink = await Showing<CustomizeViewModel>();
        Assert.True((await Until(() => drink.CustomizeRows.GetCustomizeItemViewModels().FirstOrDefault(c => c.Title == "Regular Ice"), "the ice")).IsSelected);
        await Press(await PageOf(drink), $"ADD TO ORDER | {1.99m:C2}");
        await Showing<MyOrderViewModel>();
        // The drink is the third line, at index 2, after the burger and the fries.
        var soda = await Until(() => cart.RecipeViewModels.Count > 2 ? cart.RecipeViewModels[2] : null, "the drink's line");
        Assert.Equal(("Medium Soft Drink", 1.99m, "Regular Ice"), (soda.Name, soda.Price, soda.WhatsOnItSummaryDescriptions));
    }

    [Fact]
    public async Task Job10_AMealBuiltWithAnotherDrinkLandsInTheCartWithItsPrice()
    {
        var cart = Get<IShoppingCartService>();
        await OnMain(cart.ClearCacheAsync);
        var category = await OpenCategory("Chicken");
        await OnMain(() => category.SelectedItem = category.Items.First(i => i.ItemTitleText == "Chicken Strips")); // the list runs the tap's command
        var meal = await Showing<BuildYourMealViewModel>();
        // The meal option appears only once the strips' meal data has loaded.
        await Until(() => meal.IsMealOptionAvailable ? meal : null, "the meal option");
        await Run(meal.MealOptionsCommand, meal.MealOptions.First(o => o.MealOptionType == MealOptionType.Meal));
        // The drink is looked up across all of the meal's groups, because its group isn't known.
        var drink = await Until(() => meal.MealGroupItems.SelectMany(g => g.MealItems).FirstOrDefault(i => i.Name == "Drink"), "the meal's drink");

        await Run(meal.MealItemSelectedCommand, drink);
        var drinks = await Showing<CustomizeViewModel>();
        var lemonade = await Until(() => drinks.CustomizeRows.GetCustomizeItemViewModels().FirstOrDefault(c => c.Title == "Lemonade"), "the drinks");
        await Run(drinks.CustomizeSelectionCommand, lemonade);
        await Run(drinks.SaveSelectionCommand);
        // The meal's drink row shows the swap and its $0.40 surcharge.
        Assert.Equal(("Drink - Lemonade", $"{0.40m:C2} Extra, 0 Cal"), (drink.Title, drink.SubTitle));

        Assert.False(meal.IsAddOrderButtonDisabled);
        await Run(meal.AddToMyOrderCommand);
        await Showing<MyOrderViewModel>();
        var line = await Until(() => cart.RecipeViewModels.Count > 0 ? Assert.Single(cart.RecipeViewModels) : null, "the cart's line");
        // The meal line's $8.89 includes the lemonade's $0.40.
        Assert.Equal(("3 Chicken Strips Meal", 8.89m), (line.Name, line.Price));
    }

    [Fact]
    public async Task Job10_TheNutritionPageAddsTheToppingRoundedToTheNearestStep()
    {
        var customize = await BurgerWithCheese();
        await Run(customize.NutritionInfoTappedCommand);
        var nutrition = await Showing<NutritionAndAllergenViewModel>();
        // patty 250 kcal, 19 g fat, 370 mg sodium + cheese 42 kcal, 3.2 g, 137 mg, rounded to the nearest 5 kcal, 0.5 g, 5 mg
        Assert.Equal(("290", "22", "505"), (nutrition.TotalCalories, nutrition.TotalFats, nutrition.SodiumValue));
        Assert.Equal(["Soy", "Milk"], nutrition.AllergenItems.Select(a => a.Name));
        // the page shows them, and its close button takes it away
        var page = await OnMain(() => Shown().Last(p => p.BindingContext == nutrition));
        var labels = await OnMain(() => Texts(page).ToList());
        Assert.Contains("290", labels);
        Assert.Contains("505", labels);
        // The first button in the page's tree is taken as the close button, and SendClicked raises
        // its click as a tap would.
        await OnMain(() => { ((IButtonController)Tree(page).OfType<Button>().First()).SendClicked(); return true; });
        // The wait yields the page only once it has left the shown pages.
        await Until(() => Shown().Contains(page) ? null : page, "the nutrition page closed");
    }

    [Fact]
    public async Task Job10_ASpecialInstructionGoesWithTheItemToTheCart()
    {
        await OnMain(Get<IShoppingCartService>().ClearCacheAsync);
        var customize = await BurgerWithCheese();
        var veggies = customize.CustomizeRows.GetCustomizeItemViewModels().First(c => c.Title == "Veggies");
        await OnMain(() => { customize.ShowCustomizePopupCommand.Execute(veggies); return true; }); // goes on while the popup is open
        var instructions = await Showing<SpecialInstructionsViewModel>();
        // The Veggies popup offers two instructions, in this order.
        Assert.Equal(["Extra", "Light"], instructions.SpecialInstructionItems.Select(i => i.Title));
        await OnMain(() => instructions.SpecialInstructionItems[0].IsActive = true);
        await Run(instructions.CloseCommand);
        // The command stays running while its popup is open, so its end means the popup has
        // closed.
        await Until(() => customize.ShowCustomizePopupCommand.IsRunning ? null : customize, "the popup closed");

        await Run(customize.SaveSelectionCommand);
        var order = await Showing<MyOrderViewModel>();
        // The line is found by its "(Extra)" text, since the cart may show it only after a moment.
        var line = await Until(() => order.CartItemViewModels.SingleOrDefault(c => c.Includes?.Contains("(Extra)") == true), "the line with its instruction");
        Assert.Equal("Cheese (American Cheese), Veggies (Lettuce) (Extra), Regular Bun", line.Includes);
    }

    [Fact]
    public async Task Job15_AFavoritedOrderIsListedAndReorderPutsItInTheCart()
    {
        // Favorites need a signed-in member.
        await SignedInAsync();
        var cart = Get<IShoppingCartService>();
        await OnMain(cart.ClearCacheAsync);
        await Run((await BurgerWithCheese()).SaveSelectionCommand);
        var order = await Showing<MyOrderViewModel>();

        // The press is not awaited yet: its task finishes only once the dialog is answered, which
        // happens through Dialog further down.
        var favoriting = Press(await PageOf(order), AppStrings.FavoriteThisOrderBannerTitle); // goes on while the dialog waits
        var dialog = await Until(() => Shown().OfType<CustomDialogView>().LastOrDefault(), "name dialog");
        // Both items are read from the dialog's tree: the name box's binding item and the one
        // button whose parameter is a DialogButtonItem.
        var (name, save) = await OnMain(() => (
            (DialogTextBoxItem)dialog.GetVisualTreeDescendants().OfType<CustomEntryView>().Single().BindingContext,
            dialog.GetVisualTreeDescendants().OfType<Button>().Select(b => b.CommandParameter).OfType<DialogButtonItem>().Single()));
        Assert.Equal([AppStrings.EnterValidFavoriteName], name.Text.Errors); // no name yet: the app's message, Save off
        Assert.True(save.IsDisabled);
        // Any name at all turns Save on.
        await OnMain(() => name.Value = "Lunch");
        Assert.False(save.IsDisabled);
        await Dialog(AppStrings.SaveToFavoriteButtonTitle);
        await favoriting;
        Assert.True(order.IsFavorite);

        // Emptying the cart makes the reordered favorite the only line the checks below can see.
        await OnMain(cart.ClearCacheAsync);
        var favorites = await OpenCategory(AppStrings.ViewYourFavoriteOrdersTitleText, c => c.Favorites.Any());
        var lunch = Assert.Single(favorites.Favorites);
        Assert.Equal("Lunch", lunch.Title);

        await Run(favorites.ReorderCommand, lunch);
        await Showing<MyOrderViewModel>();
        var line = await Until(() => cart.RecipeViewModels.Count > 0 ? Assert.Single(cart.RecipeViewModels) : null, "the cart's line");
        // The reorder restores the burger with its cheese at $6.09.
        Assert.Equal(("Classic Burger", 6.09m), (line.Name, line.Price));
    }

    [Fact]
    public async Task Job15_RemovingTheLastFavoriteAsksFirstThenShowsTheEmptyList()
    {
        // The member's email is the key of their account in the fake backend, checked at the end.
        var email = await SignedInAsync();
        var favorites = await FavoritesWithDinner();

        await OnMain(() => { favorites.FavoriteCommand.Execute(favorites.Favorites[0]); return true; }); // goes on while the dialog waits
        Assert.Contains(AppStrings.DeleteFavoriteOrderMessage, await Dialog(AppStrings.DeleteFavoriteButton));
        await Until(() => favorites.IsEmptyFavoriteView ? favorites : null, "the empty list");
        // The backend's store is read while holding a lock on it, so the read doesn't interleave
        // with other code that locks the same object.
        lock (app.Backend.Store)
            Assert.Empty(app.Backend.Store.Accounts[email].Favorites);
    }

    [Fact]
    public async Task Job15_AFavoriteReorderedIntoAFilledCartJoinsItAsNoLongerTheFavorite()
    {
        await SignedInAsync();
        var cart = Get<IShoppingCartService>();
        await OnMain(async () =>
        {
            await cart.ClearCacheAsync();
            // The cart starts with one fries line at location 101, the same location as the
            // favorite.
            await cart.SaveUserMealAsync(new UserMeal { Recipes = [new MealRecipe { ClientId = "fries", CategoryId = 3, RecipeId = 3001, Quantity = 1, Customizations = [] }] }, 101);
        });
        var favorites = await FavoritesWithDinner();

        await Run(favorites.ReorderCommand, favorites.Favorites[0]);
        var order = await Showing<MyOrderViewModel>();
        await Until(() => cart.RecipeViewModels.Count == 2 ? order : null, "both lines");
        // The favorite's lines were merged into a cart that already had other lines, so the order
        // no longer counts as that favorite.
        Assert.False(order.IsFavorite);
        // The line that was already in the cart stays first, and the favorite's burger follows it.
        Assert.Equal(["Medium Fries", "Classic Burger"], cart.RecipeViewModels.Select(r => r.Name));
    }

    /// <summary>The favorites page listing the member's one favorite, a Classic Burger named Dinner.</summary>
    static async Task<CategoryViewModel> FavoritesWithDinner()
    {
        // The favorite is saved through the service for location 101, with one plain Classic
        // Burger.
        await Get<IFavoritesService>().FavoriteMealAsync(new UserMeal
        {
            FavoriteName = "Dinner", LocationId = 101, Recipes = [new MealRecipe { ClientId = "1", CategoryId = 1, RecipeId = 1001, Quantity = 1, Customizations = [] }]
        });
        // The favorites page counts as ready once its favorites have loaded, because it has no
        // dish rows to wait for.
        return await OpenCategory(AppStrings.ViewYourFavoriteOrdersTitleText, c => c.Favorites.Any());
    }

    /// <summary>A Classic Burger opened from the menu, with its cheese tapped on.</summary>
    static async Task<CustomizeViewModel> BurgerWithCheese()
    {
        // The dish is opened from the Burgers category, the way a customer reaches it.
        var category = await OpenCategory("Burgers");
        await OnMain(() => category.SelectedItem = category.Items.First(i => i.ItemTitleText == "Classic Burger"));
        var customize = await Showing<CustomizeViewModel>();
        // The toppings load after the page opens, so the Cheese row is awaited before it is
        // tapped.
        var cheese = await Until(() => customize.CustomizeRows.GetCustomizeItemViewModels().FirstOrDefault(c => c.Title == "Cheese"), "toppings");
        await Run(customize.CustomizeSelectionCommand, cheese);
        return customize;
    }

    /// <summary>The store's menu, then the named entry tapped, until its page shows what it lists.</summary>
    static async Task<CategoryViewModel> OpenCategory(string name, Func<CategoryViewModel, bool> ready = null) =>
        await OpenCategory(await StoreMenu(), name, ready);

    static async Task<CategoryViewModel> OpenCategory(CategoriesViewModel menu, string name, Func<CategoryViewModel, bool> ready = null)
    {
        // The entry is matched by its title and waited for, since the menu's rows load after it
        // opens.
        var entry = await Until(() => menu.Items.FirstOrDefault(i => i.ItemTitleText == name), name);
        await OnMain(() => menu.SelectedItem = entry);
        var category = await Showing<CategoryViewModel>();
        // Unless the caller says otherwise, a category counts as ready once it lists at least one
        // dish.
        ready ??= c => c.Items.Any(i => i.ItemType == MenuLandingItemType.RecipeItem);
        // The category page is returned only once ready holds, so callers can read its lists
        // without waiting themselves.
        return await Until(() => ready(category) ? category : null, "its list");
    }

    /// <summary>The store's menu, opened as the store picker opens it.</summary>
    static async Task<CategoriesViewModel> StoreMenu() =>
        await Open<CategoriesViewModel>(new Dictionary<string, object> { { "UnitLocationService", await Store() } });

    /// <summary>The first store near 78205.</summary>
    static async Task<IUnitLocationService> Store() => (await Get<ILocationsService>().SearchAsync("78205")).Locations[0].GetUnitLocationService();
}
