/*
 * Location view cases numbered 0 to 15 without gaps, with None as the zero default, so an unset
 * value reads as None.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum LocationViewEnum
{
    None = 0,
    ChangeLocation = 1,
    Customization = 2,
    Reorder = 3,
    Favorite = 4,
    SharedFavorite = 5,
    EditFavorite = 6,
    Reward = 7,
    ConfirmAndPay = 8,
    AddAVisit = 9,
    CustomerCare = 10,
    Offer = 11,
    DeliveryToOtherPickupType = 12,
    Menu = 13,
    LoyaltyPoints=14,
    CustomizationForLoyaltyPoints=15
}
