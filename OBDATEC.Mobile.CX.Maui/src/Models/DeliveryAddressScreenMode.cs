/*
 * Four screen modes numbered 0 to 3, so AddNewAddressWithMaxSaved is the default.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum DeliveryAddressScreenMode
{
    AddNewAddressWithMaxSaved = 0,
    AddNewAddressWithoutMaxSaved = 1,
    EditingExistingAddress = 2,
    SelectingAnExistingAddress = 3
}
