/*
 * Order status view kinds, numbered from DineIn at 0 through FoodLocker at 7, eight values in all.
 */
namespace OBDATEC.Mobile.CX.Maui.ViewModels.Order.OrderStatus
{
    public enum OrderStatusViewType
    {
        DineIn = 0,
        TakeOut,
        DriveThru,
        DigitalDriveThru,
        DigitalLane,
        Delivery,
        Curbside,
        FoodLocker
    }
}
