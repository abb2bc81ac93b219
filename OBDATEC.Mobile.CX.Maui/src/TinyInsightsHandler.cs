/*
 * Keeps the ITinyInsights instance given to its constructor in a private read-only property.
 */
using System.Text.Json;
using TinyInsights;

public class TinyInsightsHandler
{
    private ITinyInsights Insights { get; }
    public TinyInsightsHandler(ITinyInsights insights)
    {
        Insights = insights;
    }
}
