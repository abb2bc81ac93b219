/*
 * A placed order's receipt: its number, pickup details, customer, priced recipes and total line
 * items.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class OrderReceipt
{
    public long OrderNumber { get; set; }
    public string MealId { get; set; }
    public bool IsFavorite { get; set; }
    /// <summary>
    /// A string here, not the OrderOriginPoint enum that SubmitOrderRequest sends.
    /// </summary>
    public string OriginPoint { get; set; }
    public DateTime PickupTime { get; set; }
    public PickupType PickupType { get; set; }
    public Location PickupLocation { get; set; }
    public CustomerInfo CustomerInfo { get; set; }
    public decimal Total { get; set; }
    public List<MealRecipePrice> Recipes { get; set; }
    public List<OrderTotalLineItem> OrderTotalLineItems { get; set; }
}
