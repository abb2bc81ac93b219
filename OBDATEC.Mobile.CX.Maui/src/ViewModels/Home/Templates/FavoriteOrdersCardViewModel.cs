/*
 * Fills the inherited order-item list with the signed-in user's favorite meals, each wrapped as a
 * favorite item linked to this card. The favorites service supplies the meals: InternalLoadAsync
 * loads them, and RefreshAsync adds favorites built from a given meal. DeleteFavorite removes
 * items by id, and ShowHideEmptyView derives the empty-view flag from the items that remain.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Mopups.Services;
using System.Collections.Generic;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Home;
using OBDATEC.Mobile.CX.Maui.Messages;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Services.Favorite;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.Views;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Home.Templates;

public class FavoriteOrdersCardViewModel : OrdersCardViewModel
{
    private readonly IFavoritesService favoritesService;

    /// <summary>
    /// The base gets the FrequentOrders card type, and the card item is stored so every item built
    /// later can reference it.
    /// </summary>
    public FavoriteOrdersCardViewModel(IFavoritesService favoritesService, CardItem cardItem)
      : base(CardType.FrequentOrders)
    {
        this.favoritesService = favoritesService;
        CardItem = cardItem;
    }

    public async Task RefreshAsync(MealInfo mealInfo)
    {
        var favorites = await favoritesService.MakeFavoriteMealsAsync(mealInfo);
        var mealItemsToUpdate = GetOrdersCardItemViewModels(favorites);
        OrdersCardItemViewModels?.AddRange(mealItemsToUpdate, true);
    }

    public bool DeleteFavorite(long id)
    {
        var itemRemoved = false;

        // Only the first item with a matching id is removed. It returns false when no item matches
        // or the list is null.
        var favorite = OrdersCardItemViewModels?.FirstOrDefault(x => x.Id.Equals(id));
        if (favorite is not null)
        {
            itemRemoved = OrdersCardItemViewModels?.Remove(favorite) ?? false;
        }

        return itemRemoved;
    }

    protected override async Task InternalLoadAsync(bool fromCache)
    {
        if (IsAuthenticated)
        {
            var meals = await favoritesService.GetFavoriteMealsAsync(fromCache);
            // Null meals make the lifted comparison false, so the empty view shows.
            IsEmptyViewNotVisible = meals?.Count > 0;
            UpdateOrders(meals, fromCache);
        }
        else
        {
            // Signed-out users always end with the empty view visible, since ShowHideEmptyView
            // requires authentication.
            ShowHideEmptyView();
        }
    }

    public void ShowHideEmptyView()
    {
        // The empty view stays hidden only while the user is signed in and at least one remaining
        // item is marked favorite.
        IsEmptyViewNotVisible = IsAuthenticated && OrdersCardItemViewModels?.Any(x => x.IsFavorite) == true;
    }

    protected override List<OrdersCardItemViewModel> GetOrdersCardItemViewModels(IEnumerable<MealInfo> meals)
    {
        var favorites = new List<OrdersCardItemViewModel>();
        if (meals is not null && meals.Any())
        {
            meals.ForEach(f =>
            {
                // Id and MealId both come from the meal's Id, so DeleteFavorite can find the item
                // by that value.
                favorites.Add(new OrdersCardItemViewModel(MealType.Favorite, CardItem)
                {
                    Id = Convert.ToInt64(f.Id),
                    MealId = Convert.ToInt64(f.Id),
                    Title = f.Name,
                    IsFavorite = true,
                    CardItem = CardItem
                });
            });
        }

        return favorites;
    }
}
