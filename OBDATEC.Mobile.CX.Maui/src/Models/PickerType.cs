/*
 * Picker kinds numbered 0 to 3, where the member Default is also the zero value.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum PickerType
{
    Default = 0,
    PickupTime = 1,
    AvailableSlots = 2,
    ParkingSpace = 3
}
