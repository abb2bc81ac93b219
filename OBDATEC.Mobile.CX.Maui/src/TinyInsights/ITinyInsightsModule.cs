/*
 * A module identifies itself, states its data type and receives its host insights instance.
 */
using System.Text.Json;

namespace TinyInsights;

public interface ITinyInsightsModule
{
    string ModuleId { get; }
    DataType DataType { get; }
    void SetTinyInsights(ITinyInsights insights);
}
