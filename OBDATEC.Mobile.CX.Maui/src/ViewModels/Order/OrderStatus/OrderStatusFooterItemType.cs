/*
 * Order status footer item kinds, numbered from PickupTimeChange at 0 through Help at 12, thirteen
 * values in all.
 */
namespace OBDATEC.Mobile.CX.Maui.ViewModels.Order.OrderStatus
{
    public enum OrderStatusFooterItemType
    {
        PickupTimeChange = 0,
        Directions,
        ViewReceipt,
        ViewOrder,
        Cancel,
        CreateAccount,
        LoadFunds,
        ViewReward,
        AddWallet,
        AddCoupon,
        CallDriver,
        ContactCustomerCare,
        Help
    }
}
