namespace OBDATEC.Mobile.CX.Maui.Extensions;

public static class StringExtensions
{
    /// <summary>
    /// Reads the text of the app's embedded resource whose name ends with this one, e.g. "CardRulesScript.js".
    /// </summary>
    public static string GetResourceString(this string resourceName)
    {
        var assembly = typeof(StringExtensions).Assembly;
        var name = assembly.GetManifestResourceNames().First(n => n.EndsWith(resourceName, StringComparison.Ordinal));
        using var reader = new StreamReader(assembly.GetManifestResourceStream(name));
        return reader.ReadToEnd();
    }

    /// <summary>
    /// A phone number as dialled: its digits (and a leading +).
    /// </summary>
    public static string CleanPhone(this string phone) => phone == null ? null : new string(phone.Where(c => char.IsDigit(c) || c == '+').ToArray());

    public static string ToTitleCase(this string text) => text == null ? null : System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(text.ToLower());

    public static bool IsValidBase64(this string text) => !string.IsNullOrEmpty(text) && Convert.TryFromBase64String(text, new byte[text.Length], out _);

    /// <summary>
    /// Lines of text as one text, a line each.
    /// </summary>
    public static string ToFormattedString(this IEnumerable<string> lines) => lines == null ? null : string.Join(Environment.NewLine, lines);

    /// <summary>
    /// An image's address: as it is when absolute, else under the given base address.
    /// </summary>
    public static string GetFullImageUrl(this string imageUrl, string baseUrl) =>
        string.IsNullOrEmpty(imageUrl) || Uri.IsWellFormedUriString(imageUrl, UriKind.Absolute) ? imageUrl : $"{baseUrl?.TrimEnd('/')}/{imageUrl.TrimStart('/')}";

    /// <summary>
    /// The text without the parts the pattern matches (across lines).
    /// </summary>
    public static string RemoveContentBetweenPattern(this string text, string pattern) =>
        text == null ? null : System.Text.RegularExpressions.Regex.Replace(text, pattern, string.Empty, System.Text.RegularExpressions.RegexOptions.Singleline);
}
