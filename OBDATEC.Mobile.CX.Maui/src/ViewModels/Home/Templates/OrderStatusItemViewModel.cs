/*
 * Holds the display state of one order-status card on the home screen, keyed by an order id and an
 * optional guest order guid. UpdateStatus takes fresh order data and decides two things: whether
 * the card shows delivery progress or pickup details, and whether its link offers check-in or
 * viewing the order. For delivery orders, the DeliveryStatus setter maps each status to an image
 * and localized text through SetStatusProperties. Pickup orders take their icon and name from the
 * supplied pickup type item instead.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Home;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Home.Templates;

public partial class OrderStatusItemViewModel : BaseCardViewModel
{
    [ObservableProperty]
    private string deliveryStatusImage;

    [ObservableProperty]
    private string deliveryStatusText;

    [ObservableProperty]
    private string statusImage;

    [ObservableProperty]
    private bool isDeliveryTypeCard;

    [ObservableProperty]
    private string linkText;

    [ObservableProperty]
    private string pickupTypeName;

    [ObservableProperty]
    private string locationName;

    /// <summary>
    /// Backing field for DeliveryStatus; it stays null until a status is first assigned.
    /// </summary>
    private DeliveryStatus? _deliveryStatus;

    public long OrderId { get; private set; }

    public string GuestOrderGuid { get; private set; }

    public PickupType PickupType { get; set; }

    public OrderStatusItemViewModel(long orderId, CardItem cardItem, string guestOrderGuid = null) : base(CardType.OrderStatus)
    {
        OrderId = orderId;
        GuestOrderGuid = guestOrderGuid;
        CardItem = cardItem;
    }

    public DeliveryStatus? DeliveryStatus
    {
        get => _deliveryStatus;
        set
        {
            // Mapping runs only when the value changes, so assigning the same status again leaves
            // the image and text untouched.
            if (_deliveryStatus != value)
            {
                _deliveryStatus = value;

                // Images and text are set only for delivery cards; on a pickup card the value is
                // stored but not mapped.
                if (IsDeliveryTypeCard && value.HasValue)
                {
                    SetStatusProperties(value.Value);
                }
            }
        }
    }

    public void UpdateStatus(OrderStatusData orderStatusData, PickupTypeItem pickupTypeItem)
    {
        PickupType = orderStatusData.PickupType;
        IsDeliveryTypeCard = orderStatusData.PickupType == PickupType.Delivery;
        // Concierge desk orders show check-in whenever it is required, while pickup counter orders
        // stop showing it once the order is checked in.
        bool isCheckInRequired = (orderStatusData.PickupType == PickupType.ConciergeDesk && orderStatusData.IsCheckInRequired)
            || (orderStatusData.PickupType == PickupType.PickupCounter && orderStatusData.IsCheckInRequired && !orderStatusData.IsCheckedIn);

        LinkText = isCheckInRequired
            ? AppStrings.CheckInButton
            : AppStrings.ViewOrder;

        // IsDeliveryTypeCard is assigned above before DeliveryStatus because the setter reads it
        // to decide whether to map the status; a delivery order with no status is shown as
        // received.
        if (IsDeliveryTypeCard)
        {
            DeliveryStatus = orderStatusData.DeliveryStatus ?? Dtos.DeliveryStatus.OrderReceived;
        }
        else if (pickupTypeItem != null)
        {
            // Reached only for non-delivery orders that have a pickup type item; without one, the
            // card keeps its previous image, name and location.
            StatusImage = pickupTypeItem.IconImage;
            PickupTypeName = pickupTypeItem.Text?.ToLower();
            LocationName = orderStatusData.LocationName;
        }
    }

    public override bool Equals(BaseCardViewModel cardViewModel)
    {
        if (base.Equals(cardViewModel))
        {
            if (cardViewModel is OrderStatusItemViewModel orderStatusItemViewModel)
            {
                // Once the base check passes, identity is the order id alone; the guest guid and
                // the status are not compared.
                return orderStatusItemViewModel.OrderId == OrderId;
            }
        }

        return false;
    }

    private void SetStatusProperties(DeliveryStatus deliveryStatus)
    {
        // A status with no case here leaves the previous image and text in place.
        switch (deliveryStatus)
        {
            case Dtos.DeliveryStatus.OrderReceived:
                DeliveryStatusImage = "img_delivery_card_received.png";
                DeliveryStatusText = AppStrings.OrderReceivedText;
                break;
            case Dtos.DeliveryStatus.PreparingPickup:
            case Dtos.DeliveryStatus.PreparingPickupOnTime:
                DeliveryStatusImage = "img_delivery_card_progress.png";
                DeliveryStatusText = AppStrings.PickUpInProgressText;
                break;

            case Dtos.DeliveryStatus.OutForDelivery:
            case Dtos.DeliveryStatus.OutForDeliveryOnTime:
                DeliveryStatusImage = "img_delivery_card_out.png";
                DeliveryStatusText = AppStrings.OutForDeliveryText;
                break;

            case Dtos.DeliveryStatus.Delivered:
                DeliveryStatusImage = "img_delivery_card_delivered.png";
                DeliveryStatusText = AppStrings.OrderDeliveredText;
                break;
        }
    }
}
