/*
 * Screen purposes numbered 0 to 3, with Ordering as the zero default.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum LocationScreenMode
{
    Ordering = 0,
    AddAVisit = 1,
    ContactCustomerCare = 2,
    GenericLocationSelection = 3
}
