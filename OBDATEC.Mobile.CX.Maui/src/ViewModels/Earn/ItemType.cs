/*
 * Earn screen item kinds, numbered from 0 (EarnFreePoints) through 4 (AddPassToWallet).
 */
namespace OBDATEC.Mobile.CX.Maui.ViewModels.Earn
{
    public enum ItemType
    {
        EarnFreePoints = 0,
        LoadFunds,
        AddPastVisit,
        AddCoupon,
        AddPassToWallet
    }
}
