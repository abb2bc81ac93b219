/*
 * Supplies a single Favorites tile on the menu landing list for signed-in users and an empty list
 * for everyone else. Tapping that tile opens the category screen in favorites mode, carrying over
 * the current navigation data.
 */
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.ViewModels.Menu.Templates;
using OBDATEC.Mobile.CX.Maui.Services.Favorite;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Menu.MenuList.Providers;

public class FavoritesCategoryProvider : BaseMenuListProvider
{
    private readonly IFavoritesService favoritesService;

    public FavoritesCategoryProvider(IFavoritesService favoritesService)
    {
        this.favoritesService = favoritesService;
    }

    public async override Task LoadAsync(MenuListContext context, bool fromCache)
    {
        // Anonymous users get an empty list, so the tile never appears for them.
        if (context.IsAuthenticated)
        {
            Items = new List<MenuListItemViewModel>()
            {
               new MenuListItemViewModel()
               {
                   ItemType=MenuLandingItemType.FavoriteCategory,
                   ItemTitleText = AppStrings.ViewYourFavoriteOrdersTitleText,
                   ItemShortTitleText = AppStrings.ViewYourFavoriteOrdersTitleText,
                   ImageUrl="img_whatameal.png",
                }
            };
        }
        else
        {
            Items = new List<MenuListItemViewModel>();
        }

    }

    public async override Task OnItemTappedAsync(MenuListContext context, MenuListItemViewModel menuListItemViewModel)
    {
        if (menuListItemViewModel.ItemType == MenuLandingItemType.FavoriteCategory)
        {
            // A new MenuNavigationData is built from the current one, and only the list mode and
            // title are set here.
            await Navigation.NavigateToAsync("CategoryViewModel", new MenuNavigationData(context.NavigationData)
            {
                MenuListMode = MenuListMode.ViewFavorites,
                Title = AppStrings.ViewYourFavoriteOrdersTitleText,
            }, disableSelectableState: true);
        }
    }
}
