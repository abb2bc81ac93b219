/*
 * Adds a stage to the HTTP message-handler pipeline that times each call and builds a text dump of
 * the request and response. This happens only when request logging is enabled and the build is a
 * debug build. Otherwise the request passes straight to the inner handler.
 */
using OBDATEC.Mobile.CX.Maui.AppConfig;
using System.Diagnostics;
using System.Net.Http.Headers;
using System.Text;

namespace OBDATEC.Mobile.CX.Maui.Services.Base;

public class VerboseHttpClientHandler : DelegatingHandler
{
    protected readonly IAppSettings appSettings;
    
    public VerboseHttpClientHandler(IAppSettings appSettings)
    {
        this.appSettings = appSettings;
    }

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        // Both settings must hold; if either is false, the call goes through with no timing or
        // text building.
        if (!appSettings.LogHttpRequests || !appSettings.IsDebugBuild())
        {
            return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
        }
        
        var requestStopwatch = new Stopwatch();

        requestStopwatch.Start();

        // The stopwatch wraps only the inner send, so the elapsed time excludes building the dump.
        var httpResponseMessage = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);

        requestStopwatch.Stop();

        await LogHttpRequestAsync(request, httpResponseMessage, requestStopwatch.ElapsedMilliseconds);


        return httpResponseMessage;
    }

    /// <summary>
    /// Builds a block between separator rows: method and URI, request headers, request body if
    /// present, numeric status, response body and elapsed milliseconds.
    /// </summary>
    protected async Task LogHttpRequestAsync(HttpRequestMessage request, HttpResponseMessage response, long millisecondsElapsed)
    {
        var output = new StringBuilder();
        output.AppendLine($"===========================");
        // Assumes RequestUri is set and absolute, since AbsoluteUri throws for a relative Uri.
        output.AppendLine($"{request.Method.ToString()} {request.RequestUri.AbsoluteUri}");
        foreach (KeyValuePair<string, IEnumerable<string>> header in request.Headers)
        {
            // Multi-valued headers are joined by comma and space, e.g. two Accept values give
            // "Accept: a, b".
            output.AppendLine($"{header.Key}: {string.Join(", ", header.Value)}");
        }
        if (request.Content != null)
        {
            output.AppendLine();
            output.AppendLine(await request.Content.ReadAsStringAsync());
        }
        output.AppendLine();
        // The enum is cast to its number, so NotFound prints "Response: 404".
        output.AppendLine($"Response: {(int)response.StatusCode}");
        output.AppendLine(await response.Content.ReadAsStringAsync());
        output.AppendLine();
        output.AppendLine($"Time Taken: {millisecondsElapsed.ToString()}ms");
        output.AppendLine($"===========================");
    }
}
