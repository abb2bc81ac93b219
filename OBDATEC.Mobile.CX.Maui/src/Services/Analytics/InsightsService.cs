using TinyInsights;

namespace OBDATEC.Mobile.CX.Maui.Services.Analytics;

// Stand-in for TinyInsights' Insights (crash and usage reporting to Application Insights):
// nothing is recorded or sent.
public class InsightsService : IInsights
{
    public void CreateNewSession()
    {
    }

    public Task FlushAsync() => Task.CompletedTask;
}
