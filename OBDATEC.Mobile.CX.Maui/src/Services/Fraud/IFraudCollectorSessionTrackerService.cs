/*
 * Declares a tracker that records which fraud collection session ids have already been collected.
 */
namespace OBDATEC.Mobile.CX.Maui.Services.Fraud;

public interface IFraudCollectorSessionTrackerService
{
    bool SessionCollected(string sessionId);
    void SetSessionCollected(string sessionId);
}
