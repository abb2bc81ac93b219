/*
 * Control kinds for a setting, with Switch as 0 and Button as 1.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum UserSettingType
{
    Switch,
    Button
}
