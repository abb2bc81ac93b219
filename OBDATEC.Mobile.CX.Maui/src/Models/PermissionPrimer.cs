/*
 * Four permission prompt kinds with implicit values 0 to 3, so Location is the default.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum PermissionPrimer
{
    Location,
    PushNotification,
    Tracking,
    Login
}
