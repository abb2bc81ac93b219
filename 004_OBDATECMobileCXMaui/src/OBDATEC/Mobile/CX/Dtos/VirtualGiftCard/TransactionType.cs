namespace OBDATEC.Mobile.CX.Dtos.VirtualGiftCard;

public enum TransactionType
{
    Purchase,
    Load,
    LoadAdjustment,
    Redemption,
    Refund,
    VoidReimbursement,
    Transfer
}
