/*
 * Sends a meal for order validation with customer info, UTC pickup time, trigger type,
 * push-enabled flag and origin point.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class ValidateOrderRequest
{
    public UserMeal Meal { get; set; }
    public CustomerInfo CustomerInfo { get; set; }
    public DateTime PickupDateTimeUtc { get; set; }
    public OrderTriggerType TriggerType { get; set; }
    public bool IsPushEnabled { get; set; }
    public OrderOriginPoint OriginPoint { get; set; }
}
