/*
 * Cart states start at 1, so the default 0 names no state.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum CartStatus
{
    Empty = 1,
    PendingCheckout = 2,
    OrderPlaced = 3
}
