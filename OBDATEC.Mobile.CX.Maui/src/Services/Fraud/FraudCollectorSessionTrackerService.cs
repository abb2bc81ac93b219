using System.Collections.Concurrent;

namespace OBDATEC.Mobile.CX.Maui.Services.Fraud;

/// <summary>
/// Remembers, for the life of the app, the session ids whose data was collected.
/// </summary>
public class FraudCollectorSessionTrackerService : IFraudCollectorSessionTrackerService
{
    private readonly ConcurrentDictionary<string, bool> collectedSessions = new ConcurrentDictionary<string, bool>();

    public bool SessionCollected(string sessionId) => sessionId != null && collectedSessions.ContainsKey(sessionId);

    public void SetSessionCollected(string sessionId) => collectedSessions[sessionId] = true;
}
