/*
 * A card number, security code, offset-aware transaction date and session id for moving a card
 * balance.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class TransferGiftCardBalanceRequest
{
    public string CardNumber { get; set; }
    public string SecurityCode { get; set; }
    public DateTimeOffset TransactionDate { get; set; }
    public string SessionId { get; set; }
}
