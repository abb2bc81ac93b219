/*
 * Has no members, so a receiver learns only that one was sent.
 */
namespace OBDATEC.Mobile.CX.Maui.Models
{
    public class NumberPickerMessage
    {
    }
}
