/*
 * Shared helpers for order screens decide whether a pickup slot counts as immediate, warn the user
 * when cart recipes or limited offers cannot be ordered, check push-notification eligibility, and
 * build or refresh delivery quotes. Every helper except the trigger-type check reads the inherited
 * ShoppingCart state. The quote refresh also writes a new quote back into the cart before it
 * compares fees. The push-notification service is resolved once, at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using OBDATEC.Mobile.CX.Client.Services.Order;
using OBDATEC.Mobile.CX.Client.Services.Providers;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Exceptions;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Platform;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Core;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.Core;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.Templates;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Order;

public abstract class BaseOrderViewModel : BaseViewModel
{
    /// <summary>
    /// Resolved from the service provider in the constructor and read by
    /// IsPushNotificationEnabledAsync.
    /// </summary>
    protected readonly IPushNotificationService PushNotificationService;

    public BaseOrderViewModel()
    {
        PushNotificationService = ServicesProvider.GetProvider<IPushNotificationService>();
    }

    /// <summary>
    /// A scheduled slot is treated as immediate from 2 minutes before its start until just under 10
    /// minutes after it. With a 12:00 UTC start, 11:59 gives Immediate, while 11:57 and 12:10 give
    /// Scheduled, because the upper bound is exclusive.
    /// </summary>
    protected OrderTriggerType GetTriggerType(PickupTimeRangeViewModel pickupTime, DateTime currentTimeUtc)
    {
        if (pickupTime.IsImmediate)
        {
            return OrderTriggerType.Immediate;
        }

        var fireTime = pickupTime.StartTimeUtc.AddMinutes(-2);
        var ignoreTime = pickupTime.StartTimeUtc.AddMinutes(10);

        return currentTimeUtc >= fireTime && currentTimeUtc < ignoreTime
            ? OrderTriggerType.Immediate
            : OrderTriggerType.Scheduled;
    }

    /// <summary>
    /// Gathers every cart recipe that cannot be served at the pickup time, falling back to local
    /// now when there is no pickup info. Only the first such recipe's name and serve window go into
    /// the alert, but the whole list is returned to the caller. When nothing is unavailable it
    /// returns the default tuple, with both values null.
    /// </summary>
    protected async Task<(DialogButtonItem resultHandler, List<RecipeViewModel> breakfastRecipes)> ShowRecipeUnavailableMessageAsync()
    {
        var pickupInfo = await ShoppingCart.GetOrderPickupInfoAsync();
        var pickupTime = pickupInfo?.PickupDateTime() ?? DateTime.Now;

        var unavailableItemViewModels = new List<RecipeViewModel>();
        foreach (var item in ShoppingCart.RecipeViewModels)
        {
            // Comparing with false means a null item or a null ServeTime counts as available.
            var isUnavailableAtPickupTime = item?.ServeTime?.IsAvailableAtCurrentTime(pickupTime) == false;
            if (isUnavailableAtPickupTime)
            {
                unavailableItemViewModels.Add(item);
            }
        }

        var unavailableItem = unavailableItemViewModels?.FirstOrDefault();

        if (unavailableItem == null)
        {
            return default;
        }

        // Missing serve times fall back to TimeSpan.Zero before they are formatted.
        var serveStartTime = unavailableItem?.ServeStartTime ?? TimeSpan.Zero;
        var serveEndTime = unavailableItem?.ServeEndTime ?? TimeSpan.Zero;

        var startTimeStr = serveStartTime.ToFormattedTimeString();
        var endTimeStr = serveEndTime.ToFormattedTimeString();

        var unavailableTitle = unavailableItem.DisplayParentRecipeName + " " + AppStrings.NotCurrentlyBeingCooked;
        var unavailableMessage = $"Schedule or order between {startTimeStr} and {endTimeStr}.";


        // The alert offers three buttons and returns the one chosen; only the last is flagged as
        // the cancel choice.
        var dialogItem = await ShowAlertAsync(
            unavailableTitle,
            unavailableMessage,
            true,
            new DialogButtonItem()
            {
                Title = AppStrings.ScheduleOrderHeading,
            },
            new DialogButtonItem()
            {
                Title = AppStrings.RemoveItem,
                ButtonStyle = ButtonStyle.Secondary,
            },
            new DialogButtonItem()
            {
                Title = AppStrings.NevermindCancelText,
                ButtonStyle = ButtonStyle.Cancel,
                IsCancel = true
            });

        return (dialogItem, unavailableItemViewModels);
    }

    protected async Task<DialogButtonItem> ShowLTORecipeUnavailableMessageAsync()
    {
        return await ShowAlertAsync(
            AppStrings.LimitedOfferNotAvailableTitle,
            AppStrings.LimitedOfferNotAvailableMessage,
            true,
            new DialogButtonItem()
            {
                Title = AppStrings.RemoveLimitedOfferButton
            },
            new DialogButtonItem()
            {
                Title = AppStrings.NevermindCancelText,
                ButtonStyle = ButtonStyle.Cancel,
                IsCancel = true
            });
    }

    /// <summary>
    /// All three must hold: the user is signed in, the device allows notifications, and the user's
    /// own setting is enabled. The device check is awaited even when the user is not authenticated.
    /// </summary>
    protected async Task<bool> IsPushNotificationEnabledAsync()
    {
        var isDevicePushNotificationEnabled = await PushNotificationService.IsPushNotificationEnabledAsync();

        return IsAuthenticated &&
               isDevicePushNotificationEnabled &&
               SecurityContext.User?.IsPushNotificationEnabled == true;
    }

    /// <summary>
    /// The request is tied to no store and no delivery time. The subtotal becomes 0 when the cart
    /// has no order total.
    /// </summary>
    protected async Task<DeliveryQuoteRequest> GetDeliveryQuoteRequestAsync(ExpandedDeliveryAddressResponse deliveryAddress)
    {
        var orderTotal = ShoppingCart.OrderTotal?.SubTotal ?? 0;
        var isOversize = await ShoppingCart.IsOversizeAsync();

        return new DeliveryQuoteRequest
        {
            DropoffAddress = deliveryAddress,
            PickupLocationId = null,
            OrderSubtotal = orderTotal,
            IsOversize = isOversize,
        };
    } 

    /// <summary>
    /// Returns null for non-delivery carts and throws OrderQuoteIdInvalid when the cart holds no
    /// delivery info. The cached quote is reused unless forceUpdateQuote is set or IsValidQuote
    /// rejects it. Validity is checked against the cart's pickup location, while a new request uses
    /// the locationId argument.
    /// </summary>
    protected async Task<OrderDeliveryInfo> UpdateDeliveryQuoteAsync(
        IOrderService orderService, 
        PickupTimeRangeViewModel pickupTime, 
        decimal subTotal, 
        int locationId,
        bool forceUpdateQuote)
    {
        if (!ShoppingCart.IsDelivery)
        {
            return null;
        }
        var deliveryInfo = ShoppingCart.OrderDeliveryInfo ?? throw new AppException(ErrorCode.OrderQuoteIdInvalid);
        var isOversize = await ShoppingCart.IsOversizeAsync();


        if (!forceUpdateQuote && deliveryInfo.IsValidQuote(pickupTime, ShoppingCart.PickupLocation.Id, subTotal, isOversize, !SecurityContext.IsSessionValid))
        {
            return deliveryInfo;
        }

        // Immediate orders send no delivery time; otherwise the estimated drop-off time is used,
        // or else the slot start.
        var deliveryTime = pickupTime.IsImmediate ? null : (pickupTime.EstimatedDeliveryDropOffTimeUtc ?? pickupTime?.StartTimeUtc);

        var deliveryInfoRequest = new DeliveryQuoteRequest
        {
            DropoffAddress = deliveryInfo.DeliveryAddress,
            PickupLocationId = locationId,
            DeliveryTimeUtc = deliveryTime,
            OrderSubtotal = subTotal,
            IsOversize = isOversize,
        };
        var deliveryInfoResponse = await orderService.GetDeliveryQuoteAsync(deliveryInfoRequest);
        if (deliveryInfoResponse.IsAvailable)
        {
            // The new quote is saved before the fee check, so the cart already holds it when
            // DeliveryPriceChanged is thrown. The existing ASAP quote is carried over.
            await ShoppingCart.SaveOrderDeliveryInfoAsync(deliveryInfo.ASAPQuoteResponse, 
                deliveryInfoRequest, 
                deliveryInfo.DeliveryAddress, 
                deliveryInfoResponse
            );

            var updatedDeliveryInfo = ShoppingCart.OrderDeliveryInfo;

            // Each total is the service fee plus the delivery fee, with missing parts as 0. For
            // example, an old 2+3=5 against a new 2+4=6 throws, while an equal or lower total is
            // accepted.
            var oldFee = (deliveryInfo.DeliveryQuoteResponse?.ServiceFee?.Amount ?? 0) +
                         (deliveryInfo.DeliveryQuoteResponse?.DeliveryFee?.Amount ?? 0);
            var newFee = (deliveryInfoResponse?.ServiceFee?.Amount ?? 0) +
                         (deliveryInfoResponse?.DeliveryFee?.Amount ?? 0);

            if (newFee > oldFee)
            {
                throw new AppException(ErrorCode.DeliveryPriceChanged);
            }

            return updatedDeliveryInfo;
        }

        // An unavailable quote throws without changing the cart.
        throw new AppException(ErrorCode.DeliveryNotAvailable);
    }

    /// <summary>
    /// Opens the tip screen by its route name and passes no navigation parameter.
    /// </summary>
    protected async Task NavigateToTipViewAsync(TotalItemViewModel totalItemViewModel)
    {
        await Navigation.NavigateToAsync("AddTipViewModel", null, true, true);
    }
}
