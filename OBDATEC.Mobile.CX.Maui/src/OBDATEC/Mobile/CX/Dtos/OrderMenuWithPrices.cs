/*
 * Bundles an order menu with its location prices and its reward items.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class OrderMenuWithPrices
{
    public OrderMenu OrderMenu { get; set; }
    public LocationEntityPrices Prices { get; set; }
    public List<RewardItem> RewardItems { get; set; }
}
