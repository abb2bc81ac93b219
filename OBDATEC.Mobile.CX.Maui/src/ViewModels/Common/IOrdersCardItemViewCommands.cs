/*
 * Command contract for an order card: each of its four asynchronous methods (expand, reorder,
 * modify, favorite) receives the OrdersCardItemViewModel it acts on.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.Home.Templates;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Common;

public interface IOrdersCardItemViewCommands
{
    Task ExpandOrderAsync(OrdersCardItemViewModel ordersCardItemViewModel);
    Task ReorderAsync(OrdersCardItemViewModel ordersCardItemViewModel);

    Task ModifyAsync(OrdersCardItemViewModel ordersCardItemViewModel);

    Task FavoriteAsync(OrdersCardItemViewModel ordersCardItemViewModel);
}
