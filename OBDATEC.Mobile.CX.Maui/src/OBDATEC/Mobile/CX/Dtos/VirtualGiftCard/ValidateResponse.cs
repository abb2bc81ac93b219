/*
 * Returns subtotal, tax and total for a gift card order, along with the message, recipient, sender
 * and optional send time and zone id.
 */
namespace OBDATEC.Mobile.CX.Dtos.VirtualGiftCard;

public class ValidateResponse
{
    public decimal Subtotal { get; set; }
    public decimal Tax { get; set; }
    public decimal Total { get; set; }
    public string Message { get; set; }
    public Contact Recipient { get; set; }
    public Person Sender { get; set; }
    public DateTime? SendDateTimeUtc { get; set; }
    public int? SendDateTimeZoneId { get; set; }
}
