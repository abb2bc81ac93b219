/*
 * Returns the order id of a gift card purchase.
 */
namespace OBDATEC.Mobile.CX.Dtos.VirtualGiftCard;

public class PurchaseResponse
{
    public string OrderId { get; set; }
}
