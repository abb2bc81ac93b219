/*
 * Has no members; it only gives a transaction response a type.
 */
namespace OBDATEC.Mobile.CX.Dtos.VirtualGiftCard;

public class TransactionResponse
{
}
