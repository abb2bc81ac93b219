/*
 * Receipt entry kinds: Item (0) or NutritionalWarning (1).
 */
namespace OBDATEC.Mobile.CX.Dtos;

public enum ReceiptItemType
{
    Item,
    NutritionalWarning
}
