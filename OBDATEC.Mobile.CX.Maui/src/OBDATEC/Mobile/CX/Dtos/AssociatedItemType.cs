/*
 * Kind of item that comes with a recipe; Side is 0.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public enum AssociatedItemType
{
    Side,
    Beverage
}
