/*
 * Contract for a module that records exceptions, optionally with custom string properties, and
 * uploads stored error messages asynchronously, giving an HTTP status code or null.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.Json;
using System.Threading.Tasks;

namespace TinyInsights;

public interface ICrashModule : ITinyInsightsModule, IUsageDataHandling
{
    void TrackCrash(Exception ex);

    void TrackCrash(Exception ex, Dictionary<string, string> customProperties);

    Task<HttpStatusCode?> UploadErrorMessagesAsync();
}
