/*
 * Three styles with implicit values 0 to 2, so Primary is the default.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum ButtonStyle
{
    Primary,
    Secondary,
    Cancel
}
