/*
 * Flow modes numbered 0 to 9, with None as the zero default.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum LoyaltyPointsFlowMode
{
    None=0,
    Home=1,
    OrderLocation=2,
    Menu=3,
    Delivery=4,
    AccountHistory=5,
    Messages=6,
    RedeemReward=7,
    Barcode=8,
    LoyaltyPoints=9
}
