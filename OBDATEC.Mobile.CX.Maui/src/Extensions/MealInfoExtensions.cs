using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using OBDATEC.Mobile.CX.Client.Services.Order;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Favorite;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Dialog;
using OBDATEC.Mobile.CX.Maui.ViewModels.Home.Templates;

namespace OBDATEC.Mobile.CX.Maui.Extensions
{
    /// <summary>
    /// Favorite and order card actions shared by the home and category screens.
    /// </summary>
    public static class MealInfoExtensions
    {
        /// <summary>
        /// Favorite meals as card rows, as the favorites card shows them.
        /// </summary>
        public static List<OrdersCardItemViewModel> GetOrdersCardItemViewModels(this IEnumerable<MealInfo> meals) =>
            meals?.Select(f => new OrdersCardItemViewModel(MealType.Favorite)
            {
                Id = Convert.ToInt64(f.Id),
                MealId = Convert.ToInt64(f.Id),
                Title = f.Name,
                IsFavorite = true
            }).ToList() ?? new List<OrdersCardItemViewModel>();

        /// <summary>
        /// Asks before removing the favorite. Busy is set while removing; the caller clears it.
        /// </summary>
        public static async Task<bool> UnfavoriteAsync(this long favoriteId, IFavoritesService favoritesService, IDialogProvider dialog, Func<bool, Task> setIsBusyAsync)
        {
            var answer = await dialog.ShowAlertAsync(new List<IDialogItem>
            {
                new DialogButtonItem { Title = AppStrings.DeleteFavoriteButton }
            }, AppStrings.DeleteFavoriteOrderTitle, AppStrings.DeleteFavoriteOrderMessage);

            if (answer?.IsPrimary != true)
            {
                return false;
            }

            await setIsBusyAsync(true);
            await favoritesService.UnfavoriteMealAsync(favoriteId.ToString());
            return true;
        }

        /// <summary>
        /// Opens or closes the card. The first opening loads the meal's recipes: a favorite from
        /// the favorites service, an order from the order service.
        /// </summary>
        public static async Task ExpandOrderAsync(this OrdersCardItemViewModel card, IFavoritesService favoritesService, IOrderService orderService, Func<bool, Task> setIsBusyAsync)
        {
            if (card.IsExpanded || card.RecipeDetailsItemCardViewModels.Count > 0)
            {
                card.IsExpanded = !card.IsExpanded;
                return;
            }

            await setIsBusyAsync(true);
            try
            {
                UserMeal meal = card.MealType == MealType.Favorite || orderService is null
                    ? await favoritesService.GetFavoriteMealAsync(card.Id)
                    : await orderService.GetUserOrderAsync(card.Id);

                var items = new List<RecipeDetailsItemCardViewModel>();
                foreach (var recipe in meal?.Recipes ?? new List<MealRecipe>())
                {
                    items.Add(new RecipeDetailsItemCardViewModel
                    {
                        Id = recipe.RecipeId,
                        Name = recipe.CustomName,
                        MealName = card.Title,
                        ParentObjectId = card.Id
                    });
                }

                if (items.Count > 0)
                {
                    items[^1].IsLastItem = true;
                }

                card.RecipeDetailsItemCardViewModels.AddRange(items);
                card.IsExpanded = true;
            }
            finally
            {
                await setIsBusyAsync(false);
            }
        }
    }
}
