/*
 * Status of an app component, returned in AppVersionStatus; Live is 0.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public enum AppStatus
{
    Live,
    Deprecated,
    Offline
}
