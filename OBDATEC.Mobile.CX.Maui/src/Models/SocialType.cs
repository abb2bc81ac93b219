/*
 * Social providers with implicit values 0 to 2, so Facebook is the default.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum SocialType
{
    Facebook,
    Google,
    Apple
}
