/*
 * The kinds of transaction a TransactionItem can record.
 */
namespace OBDATEC.Mobile.CX.Dtos.VirtualGiftCard;

public enum TransactionType
{
    LoadAdjustment,
    Redemption,
    Refund,
    VoidReimbursement
}
