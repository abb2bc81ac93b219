/*
 * Fetches the status of an app version named by two route path segments.
 */
using Refit;
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.Services.RestApis;

public interface IApplicationVersionApi
{
	[Get("/{name}/{version}")]
	Task<AppVersionStatus> GetAppVersionStatus(string name, string version);
}
