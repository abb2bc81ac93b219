/*
 * Describes one gift card load: the amount, a payment id or payment token with a registered-card
 * flag, the load type and origin point, and a session id. It also holds the transaction time with
 * its offset and the time spent on the reload screen as a string.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class GiftCardLoadRequest
{
    public decimal Amount { get; set; }
    public string PaymentId { get; set; }
    public PaymentToken PaymentToken { get; set; }
    public bool HasRegisteredCardId { get; set; }
    public GiftCardLoadType LoadType { get; set; }
    public OrderOriginPoint OriginPoint { get; set; }
    public string SessionId { get; set; }
    public DateTimeOffset TransactionDate { get; set; }
    public string TimeOnWalletReloadScreen { get; set; }
}
