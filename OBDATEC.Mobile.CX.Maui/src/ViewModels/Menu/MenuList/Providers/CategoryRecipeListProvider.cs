/*
 * Builds the list of recipe tiles for a menu category and sends a tapped tile either to the meal
 * builder or to the customize screen. LoadAsync reads a category id from the navigation data. When
 * there is none, it takes every category id of the current offer instead, and it fetches parent
 * recipes from the menu service for each id. Each visible recipe becomes an item whose Properties
 * dictionary holds the category id, the parent recipe id and the child recipe ids.
 * OnItemTappedAsync reads those same keys back, so the key names used in GetItem and in the tap
 * handler must stay in step.
 */
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization;
using OBDATEC.Mobile.CX.Maui.ViewModels.Menu.Templates;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Services.Menu;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Menu.MenuList.Providers;

public class CategoryRecipeListProvider : BaseMenuListProvider
{
    private readonly IMenuService menuService;
    /// <summary>
    /// Key under which GetItem stores the parent recipe id and OnItemTappedAsync reads it back as
    /// an int.
    /// </summary>
    private string parentRecipeIdPropertyName = "ParentRecipeId";
    private string childRecipeIdsPropertyName = "ChildRecipeIds";

    public CategoryRecipeListProvider(IMenuService menuService)
    {
        this.menuService = menuService;
    }

    public override async Task LoadAsync(MenuListContext context, bool fromCache)
    {

        // A category id in the navigation data takes precedence, and the offer is consulted only
        // when that id is absent.
        if (context.NavigationData.TryGetProperty(nameof(MealContext.CategoryId), out int categoryId))
        {
            // A null result from the service gives an empty list, so Items is never null on this
            // path.
            Items = (await menuService.GetCategoryRecipes(context.Location.Id, categoryId, fromCache))?.Where(r => IsVisible(categoryId, r, context)).
                Select((r, index) => GetItem(categoryId, r, index)).ToList() ?? new();
        }
        else
        {
            List<MenuListItemViewModel> items = new List<MenuListItemViewModel>();

            if (context?.NavigationData?.Offer != null)
            {
                foreach (var offerCategoryId in context.NavigationData.Offer.GetCategoryIds())
                {
                    // Each offer category is fetched in turn and appended, so Index restarts at 1
                    // for every category; with categories [3, 7] holding 2 and 4 visible recipes,
                    // the indexes run 1,2,1,2,3,4.
                    var categoryRecipes = (await menuService.GetCategoryRecipes(context.Location.Id, offerCategoryId, fromCache))?.Where(r => IsVisible(offerCategoryId, r, context)).
                        Select((r, index) => GetItem(offerCategoryId, r, index)).ToList() ?? new();

                    items.AddRange(categoryRecipes);
                }
            }

            Items = items;
        }

    }

    private MenuListItemViewModel GetItem(int categoryId, ParentRecipeInfo parentRecipeInfo, int index)
    {
        // Index is the one-based position among the visible recipes of the item's own category,
        // because the Select index is counted after the Where filter.
        return new MenuListItemViewModel()
        {
            Index = index + 1,
            UseMealBuilder = parentRecipeInfo.UseMealBuilder,
            ItemType = MenuLandingItemType.RecipeItem,
            ItemTitleText = parentRecipeInfo.Name,
            ImageUrl = (parentRecipeInfo.MobileImageUrl ?? parentRecipeInfo.ImageUrl).GetFullImageUrl(AppSettings.FoodImageBaseUrl),
            IsLTO = parentRecipeInfo.IsLTO,
            IsBannerVisible = parentRecipeInfo.IsLTO || parentRecipeInfo.IsATF,
            Properties = new()
            {
                { nameof(MealContext.CategoryId), categoryId },
                { parentRecipeIdPropertyName, parentRecipeInfo.Id },
                { childRecipeIdsPropertyName, parentRecipeInfo.Recipes.Select(r => r.Id).ToList() },
            }
        };
    }

    private bool IsVisible(int categoryId, ParentRecipeInfo parentRecipeInfo, MenuListContext context)
    {
        // Parents with no child recipes are hidden; when an offer is present, the parent must also
        // pass both the offer's category filter and its recipe filter.
        if (parentRecipeInfo.Recipes?.Any() == true)
        {
            if (context?.NavigationData?.Offer != null)
            {
                return context.NavigationData.Offer.CategoryFilter(categoryId)?.
                    RecipeFilter(parentRecipeInfo.Id) != null;
            }
            return true;
        }

        return false;
    }

    public async override Task OnItemTappedAsync(MenuListContext context, MenuListItemViewModel menuListItemViewModel)
    {
        // All three properties must be present with the expected types, otherwise the tap does
        // nothing.
        if (menuListItemViewModel.ItemType == MenuLandingItemType.RecipeItem &&
                menuListItemViewModel.TryGetProperty(nameof(MealContext.CategoryId), out int categoryId) &&
                menuListItemViewModel.TryGetProperty(parentRecipeIdPropertyName, out int parentRecipeId) &&
                menuListItemViewModel.TryGetProperty(childRecipeIdsPropertyName, out List<int> childRecipeIds))
        {
            if (menuListItemViewModel.UseMealBuilder)
            {
                await Navigation.NavigateToAsync("BuildYourMealViewModel", new MealContext()
                {
                    Location = context.Location,
                    PickupType = context.PickupType,
                    CategoryId = categoryId,
                    ParentRecipeId = parentRecipeId,
                    ChildRecipeIds = childRecipeIds,
                    UseMealBuilder = menuListItemViewModel.UseMealBuilder,
                    ClientIdForReplaceUnavailableRecipe = context.ClientIdForReplaceUnavailableRecipe,
                    Offer = context.NavigationData?.Offer
                }, disableSelectableState: true);
            }
            else
            {
                // The busy indicator wraps only the customize navigation; the meal builder path
                // does not set it.
                await SetIsBusyAsync(true);
                await Navigation.NavigateToAsync("CustomizeViewModel", new MealContext()
                {
                    Location = context.Location,
                    PickupType = context.PickupType,
                    CategoryId = categoryId,
                    ParentRecipeId = parentRecipeId,
                    ChildRecipeIds = context.NavigationData?.Offer?.GetMatchingMenuFilterForParentRecipe(parentRecipeId)?.ChildRecipes?.Select(cr => cr.ChildRecipeId)?.ToList() ?? childRecipeIds,
                    UseMealBuilder = menuListItemViewModel.UseMealBuilder,
                    ClientIdForReplaceUnavailableRecipe = context.ClientIdForReplaceUnavailableRecipe,
                    Offer = context.NavigationData?.Offer
                }, disableSelectableState: true);
                await SetIsBusyAsync(false);
            }
        }
    }

    /// <summary>
    /// Does the lookup on a thread-pool task and returns true only when the category, the parent
    /// recipe and at least one child recipe are all found in the menu.
    /// </summary>
    public Task<bool> LoadRecipeAsync(OrderMenuWithPrices menu, int categoryId, int parentRecipeId, int[] childRecipeIds, Offer offer, string rewardItemUniqueId)
    {
        return Task.Run(() =>
        {
            var category = menu?.OrderMenu?.Categories?.FirstOrDefault(c => c.Id.Equals(categoryId));
            if (category != null)
            {
                OrderParentRecipe parentRecipe = category.Recipes?.FirstOrDefault(r => r.Id.Equals(parentRecipeId));
                if(parentRecipe == null)
                {
                    return false;
                }

                OrderRecipe childRecipe = null;
                if (childRecipeIds?.Any() == true)
                {
                    // The narrowed child list is assigned to the clone rather than to the parent
                    // recipe found in the menu.
                    parentRecipe = parentRecipe.Clone();
                    parentRecipe.Recipes = parentRecipe.Recipes?.Where(r => childRecipeIds.Contains(r.Id)).ToList();
                }

                // The child flagged IsDefaultChild wins, otherwise the first remaining child; with
                // children [5, 9] where 9 is the default, the result is 9.
                childRecipe = parentRecipe.Recipes?.FirstOrDefault(r => r.IsDefaultChild) ?? parentRecipe.Recipes?.FirstOrDefault();
                if(childRecipe == null)
                {
                    return false;
                }
                LogAnalyticsEvent(menu, category, parentRecipe, childRecipe);

                return true;
            }

            return false;
        });
    }



    private void LogAnalyticsEvent(OrderMenuWithPrices menu, OrderRecipeCategory category, OrderParentRecipe parentRecipe, OrderRecipe childRecipe)
    {
        if (menu?.Prices?.Prices?.Count > 0)
        {
        }
    }

    List<OrderRecipe> GetAvailableChildRecipesForParent()
    {
        return null;
    }
}
