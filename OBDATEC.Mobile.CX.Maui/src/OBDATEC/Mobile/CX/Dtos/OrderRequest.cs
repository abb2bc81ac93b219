/*
 * Fields shared by order requests; SubmitOrderRequest extends them with an origin point and
 * payment info.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class OrderRequest
{
    public UserMeal Meal { get; set; }
    public CustomerInfo CustomerInfo { get; set; }
    public DeliveryInfo DeliveryInfo { get; set; }
    public DateTime PickupDateTimeUtc { get; set; }
    public OrderTriggerType TriggerType { get; set; }
    public bool IsPushEnabled { get; set; }
}
