namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// Summarizes a meal: its two string ids, name and display text, sort order, favorite flag and item
/// count, and its location name and time zone. It also has the pickup type, the order status and
/// trigger type, the UTC pickup time, an optional estimated UTC delivery time and ASAP pickup info.
/// </summary>
public class MealInfo
{
    public string Id { get; set; }
    public string MealId { get; set; }
    public string Name { get; set; }
    public string DisplayText { get; set; }
    public int Sort { get; set; }
    public bool IsFavorite { get; set; }
    public int ItemCount { get; set; }
    public string LocationName { get; set; }
    public string LocationTimeZone { get; set; }
    public PickupType PickupType { get; set; }
    public OrderStatus OrderStatus { get; set; }
    public OrderTriggerType TriggerType { get; set; }
    public DateTime PickupTimeUtc { get; set; }
    public DateTime? EstimatedDeliveryTimeUtc { get; set; }
    public AsapPickupTime AsapPickupTime { get; set; }
}
