using OBDATEC.Mobile.CX.Maui.Extensions;

namespace OBDATEC.Mobile.CX.Maui.Utilities
{
    /// <summary>
    /// A link into the app: its path ("obleno://offers/1?x" and "https://host/offers/1?x" both
    /// give "offers/1") and its query values.
    /// </summary>
    public class AppUrl
    {
        public AppUrl(string url)
        {
            var uri = new Uri(url, UriKind.Absolute);
            var isWebLink = uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps;
            Path = ((isWebLink ? string.Empty : uri.Host) + uri.AbsolutePath).Trim('/');
            QueryString = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var kv in uri.Query.ParseQueryString())
            {
                QueryString[kv.Key] = kv.Value;
            }
        }

        public string Path { get; }

        public Dictionary<string, string> QueryString { get; }
    }
}
