/*
 * The fields of PurchaseRequest without PaymentInfo: amount, image id, message, recipient, sender
 * and optional UTC send time with zone id.
 */
namespace OBDATEC.Mobile.CX.Dtos.VirtualGiftCard;

public class ValidateRequest
{
    public decimal Amount { get; set; }
    public int CardImageId { get; set; }
    public string Message { get; set; }
    public Contact Recipient { get; set; }
    public Person Sender { get; set; }
    public DateTime? SendDateTimeUtc { get; set; }
    public int? SendDateTimeZoneId { get; set; }
}
