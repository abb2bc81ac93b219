/*
 * Loads a location's menu categories, filters them and turns each remaining one into a list item,
 * then navigates to a category view when one is tapped. LoadAsync fetches categories through the
 * menu service, drops any whose slug is Rewards or that an offer in the navigation data does not
 * cover, and stores the result in Items. Each item carries CategoryId and CategoryName in its
 * Properties, and OnItemTappedAsync reads these back to build the navigation data.
 */
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Services.Menu;
using OBDATEC.Mobile.CX.Maui.ViewModels.Menu.Templates;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Menu.MenuList.Providers;

public class MenuCategoryProvider : BaseMenuListProvider
{
    private readonly IMenuService menuService;
    
    public MenuCategoryProvider(IMenuService menuService)
    {
        this.menuService = menuService;
    }

    public override async Task LoadAsync(MenuListContext context, bool fromCache)
    {
        var categories = await this.menuService.GetMenuCategories(context.Location.Id, fromCache);
        
        var items = categories?
            .Where(c => this.IsVisible(c, context))
            .Select((c,index) => this.GetItem(context.NavigationData.Offer, c, index))
            .ToList();

        // A null category result leaves Items as an empty list rather than null.
        if (items == null)
        {
            items = new List<MenuListItemViewModel>();
        }

        this.Items = items;
    }

    private MenuListItemViewModel GetItem(Offer offer, CategoryInfo categoryInfo, int index)
    {
        return new MenuListItemViewModel
        {
            ItemType = MenuLandingItemType.RecipeCategory,
            ItemTitleText = categoryInfo.Name,
            ItemShortTitleText =  categoryInfo.ShortName ?? categoryInfo.Name,
            ImageUrl = (categoryInfo.MobileImageUrl ?? categoryInfo.ImageUrl).GetFullImageUrl(AppSettings.FoodImageBaseUrl),
            ServeStartTime = categoryInfo.ServeStartTime,
            ServeEndTime =  categoryInfo.ServeEndTime,
            Properties = new Dictionary<string, object>()
            {
                {"CategoryId", categoryInfo.Id }, {"CategoryName", categoryInfo.Name }
            }
        };
    }

    private bool IsVisible(CategoryInfo categoryInfo, MenuListContext context)
    {
        var rewardsFilter = !string.Equals(categoryInfo.Slug, "Rewards", StringComparison.OrdinalIgnoreCase);
        // With no offer, every category except Rewards passes; with an offer, a category passes
        // only if the offer's CategoryFilter returns non-null for its id.
        var offerFilter = context?.NavigationData?.Offer == null || context.NavigationData.Offer.CategoryFilter(categoryInfo.Id) != null;
        return rewardsFilter && offerFilter;
    }

    public override async Task OnItemTappedAsync(MenuListContext context, MenuListItemViewModel menuListItemViewModel)
    {
        // Items of another type, or missing either property, are ignored when tapped.
        if (menuListItemViewModel.ItemType == MenuLandingItemType.RecipeCategory 
            && menuListItemViewModel.TryGetProperty("CategoryId", out int categoryId)
            && menuListItemViewModel.TryGetProperty("CategoryName", out string categoryName))
        {
            await Navigation.NavigateToAsync("CategoryViewModel", new MenuNavigationData(context.NavigationData)
            {
                MenuListMode = MenuListMode.ViewCategory,
                Title = categoryName,
                ClientIdForReplaceUnavailableRecipe = context.ClientIdForReplaceUnavailableRecipe,
                Properties = new ()
                {
                    { "CategoryId", categoryId }
                }
            }, true);
        }
    }
}
