/*
 * Combines a favorites provider and a menu category provider into one list. After a reload,
 * favorites come before menu categories among items with the same serve-time rank, because the
 * merge keeps child order.
 */
using OBDATEC.Mobile.CX.Maui.Services.Favorite;
using OBDATEC.Mobile.CX.Maui.Services.Menu;
using OBDATEC.Mobile.CX.Maui.ViewModels.Menu.Templates;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Menu.MenuList.Providers;

public class CategoryListProvider : BaseAggregateMenuListProvider
{
    public CategoryListProvider(IMenuService menuService, IFavoritesService favoritesService)
        : base(new List<BaseMenuListProvider>
        {
            new FavoritesCategoryProvider(favoritesService),
            new MenuCategoryProvider(menuService)
        })
    {
    }
}
