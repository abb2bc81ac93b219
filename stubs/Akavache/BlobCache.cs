// Stand-in for Akavache.BlobCache and Registrations: the app's LocalMachine cache, kept in memory for the process.
namespace Akavache;

public static class BlobCache
{
    public static string ApplicationName { get; set; }

    public static IBlobCache LocalMachine { get; set; } = new InMemoryBlobCache();
}

public static class Registrations
{
    public static void Start(string applicationName) => BlobCache.ApplicationName = applicationName;
}
