/*
 * Add or edit mode, where Add is zero and so the default value.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum AddPaymentMethodType
{
    Add = 0,
    Edit = 1
}
