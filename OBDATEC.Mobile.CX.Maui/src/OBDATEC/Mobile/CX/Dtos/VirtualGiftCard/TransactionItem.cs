/*
 * One gift card transaction: its id, kind, amount and UTC date and time.
 */
namespace OBDATEC.Mobile.CX.Dtos.VirtualGiftCard;

public class TransactionItem
{
    public string TransactionId { get; set; }
    public TransactionType Type { get; set; }
    public decimal Amount { get; set; }
    public DateTime TransactionDateTimeUtc { get; set; }
}
