/*
 * Carries the same load fields as GiftCardLoadRequest. In place of the payment id, the payment
 * token and the registered-card flag, it has a client metadata id.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class GiftCardLoadUsingPaypalRequest
{
    public decimal Amount { get; set; }
    public string ClientMetadataId { get; set; }
    public GiftCardLoadType LoadType { get; set; }
    public OrderOriginPoint OriginPoint { get; set; }
    public string SessionId { get; set; }
    public DateTimeOffset TransactionDate { get; set; }
    public string TimeOnWalletReloadScreen { get; set; }
}
