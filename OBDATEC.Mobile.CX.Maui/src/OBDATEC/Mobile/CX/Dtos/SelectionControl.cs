/*
 * A single selection control; the lowercase radio aliases RadioButton, both being 0.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public enum SelectionControl
{
    RadioButton,
    radio = RadioButton
}
