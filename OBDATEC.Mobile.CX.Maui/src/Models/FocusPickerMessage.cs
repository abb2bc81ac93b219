/*
 * Message object carrying only which picker type should take focus.
 */
namespace OBDATEC.Mobile.CX.Maui.Models
{
    public class FocusPickerMessage
    {
        public PickerType PickerType { get; set; }
    }
}
