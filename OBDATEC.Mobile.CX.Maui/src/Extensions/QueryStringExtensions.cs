using System.Net;

namespace OBDATEC.Mobile.CX.Maui.Extensions
{
    public static class QueryStringExtensions
    {
        /// <summary>
        /// The decoded key/value pairs of a query ("?a=1&amp;b=x%20y"), in order; a repeated key
        /// comes once per occurrence and a key without "=" has an empty value.
        /// </summary>
        public static IEnumerable<KeyValuePair<string, string>> ParseQueryString(this string query)
        {
            foreach (var part in (query ?? string.Empty).TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                var index = part.IndexOf('=');
                yield return index < 0
                    ? new KeyValuePair<string, string>(WebUtility.UrlDecode(part), string.Empty)
                    : new KeyValuePair<string, string>(WebUtility.UrlDecode(part[..index]), WebUtility.UrlDecode(part[(index + 1)..]));
            }
        }
    }
}
