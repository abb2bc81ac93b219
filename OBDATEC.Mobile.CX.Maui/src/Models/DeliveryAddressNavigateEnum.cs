/*
 * Navigation cases numbered 1 to 8, with None as the zero default.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum DeliveryAddressNavigateEnum
{
    None=0,
    Normal=1,
    Reward=2,
    Offer=3,
    Update=4,
    Change=5,
    Reorder = 6,
    Edit =7,
    LoyaltyPoints=8
}
