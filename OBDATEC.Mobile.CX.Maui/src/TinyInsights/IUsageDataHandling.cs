/*
 * Contract for storing usage data under a file name, checking whether any exists, and reading it
 * back as JSON while deleting it.
 */
using System.Threading.Tasks;

namespace TinyInsights;

public interface IUsageDataHandling
{
    void InitializeData();
    void InsertOrUpdateTableForCurrentData(string fileName);
    bool HasData();
    Task<string?> GetJsonStringAndDeleteDataAsync(string fileName);
}
