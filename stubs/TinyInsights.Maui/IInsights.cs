// Stand-in for TinyInsights' IInsights: the analytics session the app starts and flushes.
namespace TinyInsights;

public interface IInsights
{
    void CreateNewSession();

    Task FlushAsync();
}
