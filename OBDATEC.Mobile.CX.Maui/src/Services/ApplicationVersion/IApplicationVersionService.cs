/*
 * Declares one call that turns an app version request into a version status.
 */
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.Services.ApplicationVersion;

public interface IApplicationVersionService
{
    Task<AppVersionStatus> GetAppVersionStatusAsync(AppVersionRequest appVersionRequest);
}
