/*
 * Drives the recent-orders card. When the user is signed in, it asks the order service for up to
 * seven recent orders, sets whether the empty view is hidden, and hands the result to
 * UpdateOrders; the item view models come from GetOrdersCardItemViewModels. Signed-out users get
 * the empty view. Unfavorite clears the favorite flag on a listed order without reloading.
 */
using OBDATEC.Mobile.CX.Client.Services.Order;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Home;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Utilities;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Home.Templates;

public class RecentOrdersCardViewModel : OrdersCardViewModel
{
    private const int maxRecentOrders = 7;
    /// <summary>
    /// Renders as month/day/four-digit year, the literal word "at", the hour without a leading
    /// zero, minutes, and an AM/PM designator.
    /// </summary>
    private const string dataTimeFormat = "MM/dd/yyyy 'at' h:mmtt";

    private readonly IOrderService orderService;
    private readonly PickupTypeItems pickupTypeItems;

    public RecentOrdersCardViewModel(IOrderService orderService, PickupTypeItems pickupTypeItems, CardItem cardItem) : base(CardType.RecentOrders)
    {
        this.orderService = orderService;
        this.pickupTypeItems = pickupTypeItems;
        CardItem = cardItem;
    }

    public bool Unfavorite(long favoriteId)
    {
        // Matches on MealId, not on the order Id, and changes only the first matching item; the
        // return value tells whether any item matched.
        var recentMealItem = OrdersCardItemViewModels?.FirstOrDefault(x => x.MealId == favoriteId);

        var result = recentMealItem != null;

        if (recentMealItem != null)
        {
            recentMealItem.IsFavorite = false;
        }

        return result;
    }

    protected override async Task InternalLoadAsync(bool fromCache)
    {
        if (IsAuthenticated)
        {
            var recentOrders = await orderService.GetRecentOrderInfoAsync(fromCache, count: maxRecentOrders);
            // A null result compares as not greater than zero, so it counts as empty and the empty
            // view stays visible.
            IsEmptyViewNotVisible = recentOrders?.Count > 0;
            UpdateOrders(recentOrders, fromCache);
        }
        else
        {
            ShowHideEmptyView();
        }
    }

    public void ShowHideEmptyView()
    {
        IsEmptyViewNotVisible = IsAuthenticated && (OrdersCardItemViewModels?.Any() ?? false);
    }

    protected override List<OrdersCardItemViewModel> GetOrdersCardItemViewModels(IEnumerable<MealInfo> meals)
    {
        List<OrdersCardItemViewModel> recentOrders = [];

        // A null or empty input yields an empty list rather than null.
        if (meals?.Any() != true)
        {
            return recentOrders;
        }

        meals.ForEach(meal =>
        {
            // MealId falls back to -1 when it is absent, and Title stays null when no pickup type
            // item matches. A PickupTimeUtc of DateTime.MinValue marks a missing time, so the
            // meal's display text is shown instead of the local pickup time.
            OrdersCardItemViewModel recentOrder = new(MealType.RecentOrder)
            {
                MealInfo = meal,
                Id = Convert.ToInt64(meal.Id),
                MealId = !string.IsNullOrEmpty(meal.MealId) ? Convert.ToInt64(meal.MealId) : -1,
                Title = pickupTypeItems?.FirstOrDefault(x => x.PickupType == meal.PickupType)?.OrderFlowTypeText,
                SubTitle = meal.PickupTimeUtc != DateTime.MinValue ? meal.PickupTimeUtc.ToLocalTime().ToString(dataTimeFormat) : meal.DisplayText,
                IsFavorite = meal.IsFavorite,
                CardItem = CardItem
            };

            recentOrders.Add(recentOrder);
        });

        return recentOrders;
    }
}
