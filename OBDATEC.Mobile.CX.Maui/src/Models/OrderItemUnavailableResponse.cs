/*
 * Choices numbered 1 to 4, so the default value 0 matches no member.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum OrderItemUnavailableResponse
{
    ChangeLocation = 1,
    Edit = 2,
    ChooseNewItem = 3,
    Cancel = 4
}
