/*
 * Two edit actions, where RemoveItem is zero and so the default value.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum NotCurrentlyServedEditType
{
    RemoveItem = 0,
    EditItem = 1
}
