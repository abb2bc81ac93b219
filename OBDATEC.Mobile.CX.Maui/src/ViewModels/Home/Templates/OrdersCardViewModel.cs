/*
 * Base for home cards that list orders: subclasses turn meal data into item view models, and this
 * class decides when that needs to run. UpdateOrders compares incoming meals with the list it last
 * accepted, using MealsMatch per meal, and only on a difference stores the new list and hands the
 * subclass's items to AddRange. The stored list starts empty.
 */
using System;
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Home;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Utilities;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Home.Templates
{
    public abstract partial class OrdersCardViewModel : BaseCardViewModel
    {
        [ObservableProperty]
        private RangeObservableCollection<OrdersCardItemViewModel> ordersCardItemViewModels;

        [ObservableProperty]
        private bool isEmptyViewNotVisible;

        protected abstract List<OrdersCardItemViewModel> GetOrdersCardItemViewModels(IEnumerable<MealInfo> meals);

        List<MealInfo> orderMealInfos = new List<MealInfo>();

        public OrdersCardViewModel(CardType cardType) : base(cardType)
        {
            OrdersCardItemViewModels = new RangeObservableCollection<OrdersCardItemViewModel>();
        }

        protected void UpdateOrders(List<MealInfo> mealInfos, bool fromCache)
        {
            if (OrdersChanged(orderMealInfos, mealInfos))
            {
                orderMealInfos = mealInfos;

                // The list passed here is the stored one, so later comparisons run against exactly
                // the meals these items were built from.
                OrdersCardItemViewModels.AddRange(GetOrdersCardItemViewModels(orderMealInfos), true);
            }
        }

        private bool OrdersChanged(List<MealInfo> meals1, List<MealInfo> meals2)
        {
            return !meals1.Equals(meals2, MealsMatch);
        }

        private bool MealsMatch(MealInfo meal1, MealInfo meal2)
        {
            // Meals match only when id, meal id, favorite flag, pickup type, pickup time, item
            // count and name all agree. The name comparison is ordinal and case-sensitive, so
            // "Soup" against "soup" counts as a change.
            return meal1.Id == meal2.Id
                && meal1.MealId == meal2.MealId
                && meal1.IsFavorite == meal2.IsFavorite
                && meal1.PickupType == meal2.PickupType
                && meal1.PickupTimeUtc == meal2.PickupTimeUtc
                && meal1.ItemCount == meal2.ItemCount
                && String.Equals(meal1.Name, meal2.Name, StringComparison.Ordinal);
        }
    }
}
