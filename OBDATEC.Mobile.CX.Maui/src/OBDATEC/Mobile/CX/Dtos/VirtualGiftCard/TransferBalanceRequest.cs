/*
 * Carries only the fraud data collector session id for a balance transfer.
 */
namespace OBDATEC.Mobile.CX.Dtos.VirtualGiftCard;

public class TransferBalanceRequest
{
    public string FraudDataCollectorSessionId { get; set; }
}
