/*
 * Keeps a home-screen card whose child cards show the state of the user's recent orders. Loading
 * reads the locally stored order status records and keeps those that match the current sign-in
 * mode. It drops stale records and, unless loading from cache, refreshes the rest from the order
 * service. It then rebuilds the child list only when compared fields differ.
 * orderStatusDataCollection holds the last list shown, and orderStatusItemViewModelCache keeps one
 * item view model per order id across rebuilds. While any order is shown, a SignalR subscription
 * stays open, and incoming status and delivery messages update the local store and either remove a
 * card or patch its view model.
 */
using System.Collections.Concurrent;
using System.Linq;
using OBDATEC.Mobile.CX.Client.Services;
using OBDATEC.Mobile.CX.Client.Services.Order;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.FoodLocker;
using OBDATEC.Mobile.CX.Dtos.Home;
using OBDATEC.Mobile.CX.Dtos.SignalR;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Utilities;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Home.Templates
{
    public class OrderStatusCardViewModel : BaseCardViewModel
    {
        /// <summary>
        /// Gates SignalR setup so it runs only when FirstTime reports true, until
        /// UnsubscribeSignalRClient resets the counter.
        /// </summary>
        private readonly ThreadSafeReferenceCounter threadSafeReferenceCounter;
        private readonly IOrderService orderService;
        private readonly ISignalRService signalR;
        /// <summary>
        /// Last list handed to UpdateList. It is the baseline for change detection and the list
        /// RemoveOrderFromListIfFound copies from.
        /// </summary>
        private List<OrderStatusData> orderStatusDataCollection = new();
        private readonly PickupTypeItems pickupTypeItems = new();
        /// <summary>
        /// Keyed by order id, so an order keeps the same item view model across rebuilds and
        /// delivery messages can patch it directly. It is shared by the load path and the
        /// notification handler.
        /// </summary>
        private readonly ConcurrentDictionary<long, OrderStatusItemViewModel> orderStatusItemViewModelCache = new();
        private bool authenticated;
        public override bool HasChildCards => true;
        public OrderStatusCardViewModel(IOrderService orderService, ISignalRService signalRService, CardItem cardItem) : base(CardType.OrderStatus)
        {
            this.orderService = orderService;
            this.signalR = signalRService;
            this.threadSafeReferenceCounter = new ThreadSafeReferenceCounter();
            // Captures the starting sign-in state so the first load resets child cards only if the
            // state has changed since construction.
            this.authenticated = IsAuthenticated;
            CardItem = cardItem;
        }
        /// <summary>
        /// With fromCache true, the service refresh is skipped and only filtered, pruned local data
        /// is shown.
        /// </summary>
        protected override async Task InternalLoadAsync(bool fromCache)
        {
            Authenticated();
            var orderStatusDataList = await orderService.GetOrderStatusDataLocalAsync() ?? new();
            // Keeps records whose guest-ness matches the sign-in state. For example, a signed-in
            // user keeps records with an empty GuestOrderGuid, and a guest keeps only records that
            // carry one.
            orderStatusDataList.RemoveAll(orderStatus =>
            {
                bool isAuthenticated = string.IsNullOrEmpty(orderStatus.GuestOrderGuid);
                return isAuthenticated != authenticated;
            });
            // Prunes before the refresh so expired or removed orders are not fetched.
            await RemoveExpiredOrders(orderStatusDataList);
            if (orderStatusDataList.Any() && !fromCache)
            {
                // One request per order, using the guest call when a GuestOrderGuid exists. They
                // run together via WhenAll, so one failure makes the await throw and UpdateList is
                // not reached.
                var tasks = new List<Task<UserOrderInfo>>();
                foreach (var orderStatus in orderStatusDataList)
                {
                    if (!string.IsNullOrEmpty(orderStatus.GuestOrderGuid))
                    {
                        tasks.Add(orderService.GetGuestUserOrderAsync(orderStatus.OrderId, orderStatus.GuestOrderGuid));
                    }
                    else
                    {
                        tasks.Add(orderService.GetUserOrderAsync(orderStatus.OrderId));
                    }
                }
                var userOrderInfoList = await Task.WhenAll(tasks);
                if (userOrderInfoList != null && userOrderInfoList.Any())
                {
                    foreach (var userOrderInfo in userOrderInfoList)
                    {
                        // Results are matched back by OrderNumber against OrderId, and results
                        // with no matching record are ignored.
                        var orderStatusData = orderStatusDataList.FirstOrDefault(x => x.OrderId == userOrderInfo.OrderNumber);
                        if (orderStatusData != null)
                        {
                            orderStatusData.OrderStatus = userOrderInfo.Status;
                            if (orderStatusData.PickupType == PickupType.DeliverToMe)
                            {
                                orderStatusData.EstimatedDeliveryTimeUtc = userOrderInfo.DeliveryInfo?.EstimatedDeliveryTimeUtc;
                                orderStatusData.DeliveryTimeUtc = userOrderInfo.DeliveryInfo?.DropoffTimeUtc;
                                // Keeps the previously stored delivery status when the response
                                // carries none.
                                orderStatusData.DeliveryStatus = userOrderInfo.DeliveryInfo?.Status ?? orderStatusData.DeliveryStatus;
                                orderStatusData.PickupTimeUtc = userOrderInfo.PickupDateTimeUtc;
                                // Delivery orders sort by estimated delivery time, falling back to
                                // pickup time. For example, an estimate of 12:30 sorts ahead of
                                // another order's pickup at 13:00.
                                orderStatusData.SortDateTimeUtc = orderStatusData.EstimatedDeliveryTimeUtc ?? orderStatusData.PickupTimeUtc;

                                await orderService.UpdateOrderStatusDataLocalAsync(orderStatusData.OrderId,
                                    orderStatusData.DeliveryStatus,
                                    orderStatusData.EstimatedDeliveryTimeUtc,
                                    orderStatusData.DeliveryTimeUtc);
                            }
                            else
                            {
                                orderStatusData.PickupTimeUtc = userOrderInfo.PickupDateTimeUtc;
                                orderStatusData.SortDateTimeUtc = orderStatusData.PickupTimeUtc;
                                // The non-delivery path persists the order status, pickup type,
                                // pickup time and check-in flag, with the flag set to false when
                                // there is no check-in info.
                                await orderService.UpdateOrderStatusDataLocalAsync(orderStatusData.OrderId,
                                    orderStatusData.OrderStatus,
                                    ((UserMeal)userOrderInfo).PickupType, userOrderInfo.PickupDateTimeUtc,
                                    userOrderInfo.CheckInInfo?.IsCheckInRequired ?? false);
                            }
                        }
                    }
                }
                // Prunes again because refreshed statuses and times may now meet a removal rule.
                await RemoveExpiredOrders(orderStatusDataList);
            }
            UpdateList(orderStatusDataList);
        }

        /// <summary>
        /// Iterates over a copy so entries can be removed from the list mid-loop. Only entries
        /// actually removed are deleted from local storage.
        /// </summary>
        private async Task<bool> RemoveExpiredOrders(List<OrderStatusData> orderStatusDataList)
        {
            bool isAnyRemoved = false;
            if (orderStatusDataList != null)
            {
                foreach (var orderStatusData in orderStatusDataList.ToList())
                {
                    var cancelledOrder = IsCancelledOrder(orderStatusData);
                    var expired = IsCreatedTimeGreaterThan24Hours(orderStatusData);
                    var expiredPickupOrDeliveryTime = IsEstimatedOrPickupTimeGreaterThan1Hours(orderStatusData);

                    if (cancelledOrder || expired || expiredPickupOrDeliveryTime)
                    {
                        var isRemovedCard = orderStatusDataList.Remove(orderStatusData);
                        if (isRemovedCard)
                        {
                            isAnyRemoved |= isRemovedCard;
                            await orderService.RemoveOrderStatusDataLocalAsync(orderStatusData.OrderId);
                        }
                    }
                }
            }
            return isAnyRemoved;
        }
        private DateTime _currentDateTimeUTC => DateTime.UtcNow;

        /// <summary>
        /// Any of these three numeric status values marks a record for removal. HandleOrderStatus
        /// checks the same three.
        /// </summary>
        private bool IsCancelledOrder(OrderStatusData orderStatusData)
        {
            return (int)orderStatusData.OrderStatus == 3000 ||
                   (int)orderStatusData.OrderStatus == 1010 ||
                   (int)orderStatusData.OrderStatus == 1011;
        }

        /// <summary>
        /// A record created at 10:00 UTC is removed from 10:00 UTC the next day onward.
        /// </summary>
        private bool IsCreatedTimeGreaterThan24Hours(OrderStatusData orderStatusData)
        {
            return orderStatusData.CreatedDateTimeUtc.AddHours(24) <= _currentDateTimeUTC;
        }

        /// <summary>
        /// A delivered delivery order expires one hour after its drop-off time, or its estimate if
        /// there is none. For example, a drop-off at 12:00 expires from 13:00. Other pickup types
        /// expire one hour after pickup time once Ready, and any other state never expires here.
        /// </summary>
        private bool IsEstimatedOrPickupTimeGreaterThan1Hours(OrderStatusData orderStatusData)
        {
            bool result = false;
            if (orderStatusData.PickupType == PickupType.DeliverToMe && orderStatusData.DeliveryStatus == DeliveryStatus.Delivered)
            {
                DateTime? tempDateTime = orderStatusData.DeliveryTimeUtc ?? orderStatusData.EstimatedDeliveryTimeUtc;
                if (tempDateTime != null)
                {
                    result = tempDateTime.Value.AddHours(1) <= _currentDateTimeUTC;
                }
            }
            else if (orderStatusData.PickupType != PickupType.DeliverToMe && orderStatusData.OrderStatus == OrderStatus.Ready)
            {
                result = orderStatusData.PickupTimeUtc.AddHours(1) <= _currentDateTimeUTC;
            }
            return result;
        }

        /// <summary>
        /// Removes every record with the order id and reports whether at least one was removed. It
        /// returns false for a null list.
        /// </summary>
        private bool RemoveCard(List<OrderStatusData> orderStatusData, long orderId)
        {
            return orderStatusData != null &&
                orderStatusData.RemoveAll(o => o.OrderId == orderId) > 0;
        }

        public void ResetIfAuthenticationChanged()
        {
            Authenticated();
        }
        /// <summary>
        /// Clears child cards when the sign-in state differs from the stored one, so the previous
        /// mode's orders stop showing before the next load. It returns the current state.
        /// </summary>
        private bool Authenticated()
        {
            var isAuthenticated = IsAuthenticated;
            if (isAuthenticated != authenticated)
            {
                authenticated = isAuthenticated;
                Reset();
            }
            return authenticated;
        }

        /// <summary>
        /// Child cards are rebuilt only on a detected change. The SignalR subscription follows
        /// whether any order remains, even when nothing changed.
        /// </summary>
        private void UpdateList(List<OrderStatusData> orderStatusDataList)
        {
            if (OrderStatusDataChanged(orderStatusDataCollection, orderStatusDataList))
            {
                this.orderStatusDataCollection = orderStatusDataList;
                ChildCards = GetOrderStatusViewModels(orderStatusDataList);
            }
            if (orderStatusDataList != null && orderStatusDataList.Any())
            {
                SubscribeSignalRClient();
            }
            else
            {
                UnsubscribeSignalRClient();
            }
        }

        /// <summary>
        /// Clears in place only when ChildCards is a List of item view models.
        /// orderStatusDataCollection is left untouched.
        /// </summary>
        public void Reset()
        {
            if (ChildCards is List<OrderStatusItemViewModel> childCards)
            {
                childCards.Clear();
            }
        }
        /// <summary>
        /// Compares position by position, so the same orders in a different order count as a
        /// change. Delivery fields are compared only for delivery orders, and DeliveryTimeUtc is
        /// not compared.
        /// </summary>
        private bool OrderStatusDataChanged(List<OrderStatusData> orderStatusDataList1, List<OrderStatusData> orderStatusDataList2)
        {
            if (orderStatusDataList1.Count == orderStatusDataList2.Count)
            {
                for (int i = 0; i < orderStatusDataList1.Count; i++)
                {
                    var item1 = orderStatusDataList1[i];
                    var item2 = orderStatusDataList2[i];
                    if (item1.OrderId != item2.OrderId || item1.OrderStatus != item2.OrderStatus || item1.IsCheckedIn != item2.IsCheckedIn || item1.PickupType != item2.PickupType)
                    {
                        return true;
                    }
                    if (item1.PickupType == PickupType.DeliverToMe)
                    {
                        if (item1.DeliveryStatus != item2.DeliveryStatus ||
                            !item1.EstimatedDeliveryTimeUtc.Equals(item2.EstimatedDeliveryTimeUtc))
                        {
                            return true;
                        }
                    }
                    if (!item1.PickupTimeUtc.Equals(item2.PickupTimeUtc))
                    {
                        return true;
                    }
                }
                return false;
            }
            return true;
        }

        private List<OrderStatusItemViewModel> GetOrderStatusViewModels(IEnumerable<OrderStatusData> orderStatusDataList)
        {
            var orderStatusCardViewModels = new List<OrderStatusItemViewModel>();
            if (orderStatusDataList != null && orderStatusDataList.Any())
            {
                // Sorted ascending by SortDateTimeUtc so the earliest expected order comes first.
                foreach (var orderStatusData in orderStatusDataList.OrderBy(o => o.SortDateTimeUtc))
                {
                    // Null when no entry matches the pickup type. That value is passed to
                    // UpdateStatus as is.
                    var pickupType = pickupTypeItems.FirstOrDefault(p => p.PickupType == orderStatusData.PickupType);

                    // Reuses the cached view model for known orders. The guest guid is used only
                    // when the view model is first created.
                    var orderStatusItemViewModel = orderStatusItemViewModelCache.GetOrAdd(orderStatusData.OrderId,
                        orderId => new OrderStatusItemViewModel(orderId, CardItem, orderStatusData.GuestOrderGuid));

                    orderStatusItemViewModel.UpdateStatus(orderStatusData, pickupType);
                    orderStatusCardViewModels.Add(orderStatusItemViewModel);
                }
            }

            return orderStatusCardViewModels;
        }

        public void SubscribeSignalRClient()
        {
            if (threadSafeReferenceCounter.FirstTime())
            {
                signalR.SubscribeEvents();
                // Removing before adding keeps the handler registered at most once.
                signalR.NotificationReceivedAction -= SignalRClientNotificationReceived;
                signalR.NotificationReceivedAction += SignalRClientNotificationReceived;

                // The connection is started without awaiting, and the continuation discards its
                // outcome.
                signalR.ConnectAsync()
                        .ContinueWith(t => { });
            }
        }

        public void UnsubscribeSignalRClient()
        {
            // Tears down only if a subscription was counted, then resets the counter so the next
            // subscribe runs setup again.
            if (threadSafeReferenceCounter.Count > 0)
            {
                signalR.NotificationReceivedAction -= SignalRClientNotificationReceived;

                signalR.DisconnectAsync()
                    .ContinueWith(t => { });
                signalR.UnsubscribeEvents();
                threadSafeReferenceCounter.ResetCounter();
            }
        }
        public void UnsubscribeEvents()
        {
            UnsubscribeSignalRClient();
        }
        /// <summary>
        /// The handler is async void as an event handler, and any exception raised while
        /// deserializing or handling a message is caught and dropped here.
        /// </summary>
        private async void SignalRClientNotificationReceived(SignalRMessage signalRMessage)
        {
            try
            {
                var message = signalRMessage?.Deserialize();
                if (message is OrderStatusMessage orderStatusMessage)
                {
                    // A RETRIEVED food locker status removes the card whatever the order status
                    // is.
                    if (orderStatusMessage.FoodLockerStatus == FoodLockerStatus.RETRIEVED)
                    {
                        await RemoveOrderFromListIfFound(orderStatusMessage.OrderId);
                    }
                    else
                    {
                        await HandleOrderStatus(orderStatusMessage);
                    }
                }
                else if (message is OrderDeliveryStatusMessage deliveryStatusMessage)
                {
                    await HandleOrderDeliveryStatus(deliveryStatusMessage);
                }
            }
            catch {  }
        }

        /// <summary>
        /// Every status is stored locally first. Only the three removal codes with a non-default
        /// order id also drop the card.
        /// </summary>
        private async Task HandleOrderStatus(OrderStatusMessage orderStatusMessage)
        {
            await orderService.UpdateOrderStatusDataLocalAsync(orderStatusMessage.OrderId, orderStatusMessage.OrderStatus);
            if ((int)orderStatusMessage.OrderStatus == 3000 ||
                (int)orderStatusMessage.OrderStatus == 1010 ||
                (int)orderStatusMessage.OrderStatus == 1011)
            {
                if (orderStatusMessage.OrderId != default)
                {
                    await RemoveOrderFromListIfFound(orderStatusMessage.OrderId);
                }
            }
        }
        private async Task RemoveOrderFromListIfFound(long orderId)
        {
            // Works on a copy so that UpdateList compares the old collection against a shorter
            // list, sees the count differ and rebuilds child cards. Mutating the stored list in
            // place would compare it with itself and find no change.
            var orderStatusData = orderStatusDataCollection.ToList();
            if (RemoveCard(orderStatusData, orderId))
            {
                await orderService.RemoveOrderStatusDataLocalAsync(orderId);
                UpdateList(orderStatusData);
            }
        }
        private async Task HandleOrderDeliveryStatus(OrderDeliveryStatusMessage deliveryStatusMessage)
        {
            // Patches only the cached view model and does not rebuild child cards, and orders not
            // in the cache skip this step.
            if (orderStatusItemViewModelCache.TryGetValue(deliveryStatusMessage.OrderId, out var orderStatusViewModel))
            {
                orderStatusViewModel.DeliveryStatus = deliveryStatusMessage.DeliveryStatus;
            }

            DateTime? deliveryTimeUtc = null;
            // A Delivered status stamps the current time as the delivery time, which starts the
            // one-hour expiry applied on the next load.
            if (deliveryStatusMessage.DeliveryStatus == DeliveryStatus.Delivered)
            {
                deliveryTimeUtc = DateTime.UtcNow;
            }
            await orderService.UpdateOrderStatusDataLocalAsync(deliveryStatusMessage.OrderId,
                deliveryStatusMessage.DeliveryStatus,
                deliveryStatusMessage.EstimatedDropoffTimeUtc, deliveryTimeUtc);
        }
    }
}
