/*
 * Settings numbered 0 to 4, with PushNotifications as the zero default.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum UserSetting
{
    PushNotifications = 0,
    SubscribeToEmails = 1,
    ChangePassword = 2,
    LocationPermissions = 3,
    PopPay = 4
}
