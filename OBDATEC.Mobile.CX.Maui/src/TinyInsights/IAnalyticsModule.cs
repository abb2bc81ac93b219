/*
 * Contract for a module that records sessions and tagged usage events, optionally with string
 * key-value data, and can be switched on or off.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json;

namespace TinyInsights;

public interface IAnalyticsModule : ITinyInsightsModule, IUsageDataHandling
{
    bool IsEnabled { get; set; }

    void TrackSession();

    void TrackUsage(string tag);

    void TrackUsage(string tag, Dictionary<string, string> dataDictionary);
}
