/*
 * Declares an empty class that carries no data beyond its own type.
 */
namespace OBDATEC.Mobile.CX.Maui.Messages;

public class LoadFundsAmountPickerFocusMsg
{
}
