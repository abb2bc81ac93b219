/*
 * Asks the version API for a component's status by its name and version. If the call throws, the
 * exception goes to the inherited exception handler and the method returns an Offline status that
 * carries the requested component name.
 */
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Services.Base;
using OBDATEC.Mobile.CX.Maui.Services.RestApis;
using Refit;

namespace OBDATEC.Mobile.CX.Maui.Services.ApplicationVersion;

public class ApplicationVersionService : BaseService, IApplicationVersionService
{
    private readonly IApplicationVersionApi applicationVersionApi; 

    public ApplicationVersionService(IApplicationVersionApi applicationVersionApi)
    {
        this.applicationVersionApi = applicationVersionApi;
    }

    public async Task<AppVersionStatus> GetAppVersionStatusAsync(AppVersionRequest appVersionRequest)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        // Built before the call so that a failed request still returns a status tagged with the
        // requested component.
        var result = new AppVersionStatus
        {
            ComponentName = appVersionRequest.ComponentName,
            Status = AppStatus.Offline //return offline status if can't connect
        };
        try
        {
            result = await this.applicationVersionApi.GetAppVersionStatus(
                appVersionRequest.ComponentName,
                appVersionRequest.ComponentVersion).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            // Unwraps an AggregateException to its inner exception's type; any other exception is
            // classified by its own type.
            var innerExceptionType = (ex as AggregateException)?.InnerException?.GetType() ?? ex.GetType();
            if (innerExceptionType == typeof(ApiException))
            {
                var apiProblemDetails = (ApiException)((ex as AggregateException)?.InnerException ?? ex);
                await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            }
            else
            {
                await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            }
        }
        // Either the API's answer or the Offline default. An exception from the call gets here
        // only if the handler returns.
        return result;
    }
}
