/*
 * Host that exposes a client identifier and accepts insight modules to register.
 */
namespace TinyInsights;

public interface ITinyInsights
{
    string ClientId { get; }
    void AddInsightsModule(ITinyInsightsModule insightsModule);
}
