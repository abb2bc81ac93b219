/*
 * A gift card's id, balance, QR code image URL and list of transactions.
 */
namespace OBDATEC.Mobile.CX.Dtos.VirtualGiftCard;

public class BalanceInquiryResponse
{
    public Guid Id { get; set; }
    public decimal Balance { get; set; }
    public string QrCodeImageUrl { get; set; }
    public List<TransactionItem> Transactions { get; set; }
}
