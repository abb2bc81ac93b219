using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using OBDATEC.Mobile.CX.Maui.Utilities;

namespace OBDATEC.Mobile.CX.Maui.Extensions
{
    public static class StringExtension
    {
        private static readonly Regex HtmlTag = new(@"<\s*/?\s*[a-zA-Z][^>]*>");

        public static bool ContainsHtml(this string text) => !string.IsNullOrEmpty(text) && HtmlTag.IsMatch(text);

        /// <summary>
        /// The text of an HTML fragment (after HtmlUtility.FormatHtml) as spans: line breaks and
        /// paragraphs become new lines, bold and italic tags set the span's attributes, other tags
        /// are dropped and entities decoded.
        /// </summary>
        public static FormattedString HtmlToFormattedString(this string html, HtmlFormatOptions formatOptions = HtmlFormatOptions.Default)
        {
            var formatted = new FormattedString();
            var text = Regex.Replace(HtmlUtility.FormatHtml(html, formatOptions), @"<\s*(br|/p)\s*/?\s*>", "\n", RegexOptions.IgnoreCase);
            var attributes = FontAttributes.None;

            foreach (var part in Regex.Split(text, @"(<[^>]+>)"))
            {
                var tag = Regex.Match(part, @"^<\s*(/?)\s*(b|strong|i|em)\b", RegexOptions.IgnoreCase);
                if (tag.Success)
                {
                    var attribute = tag.Groups[2].Value.ToLowerInvariant() is "b" or "strong" ? FontAttributes.Bold : FontAttributes.Italic;
                    attributes = tag.Groups[1].Value == "/" ? attributes & ~attribute : attributes | attribute;
                }
                else if (!part.StartsWith("<") && part.Length > 0)
                {
                    formatted.Spans.Add(new Span { Text = System.Net.WebUtility.HtmlDecode(part), FontAttributes = attributes });
                }
            }

            return formatted;
        }

        public static string RemoveHyphens(this string text) => text?.Replace("-", string.Empty);

        /// <summary>
        /// A 10-digit US number as 555-555-5555, the form the phone fields' mask (XXX-XXX-XXXX) gives;
        /// any other text as it is.
        /// </summary>
        public static string ToFormattedPhoneNumber(this string phoneNumber)
        {
            var digits = new string(phoneNumber.Where(char.IsDigit).ToArray());
            return digits.Length == 10 ? $"{digits[..3]}-{digits[3..6]}-{digits[6..]}" : phoneNumber;
        }

        public static T ParseEnum<T>(this string value) where T : struct, Enum => Enum.Parse<T>(value, true);

        /// <summary>
        /// The parts between separators, trimmed, without the empty ones.
        /// </summary>
        public static List<string> SplitAndFilter(this string text, char separator) =>
            text.Split(separator, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).ToList();

        /// <summary>
        /// The part at the given index when the text is split at the separator ("Button:Order
        /// now" with ":" and 1 gives "Order now"), or null when there is none.
        /// </summary>
        public static string GetValueAfter(this string text, string separator, int index)
        {
            var parts = text.Split(separator);
            return index < parts.Length ? parts[index] : null;
        }

        /// <summary>
        /// At most maxLength characters: a longer text is cut and ends with "...".
        /// </summary>
        public static string TruncateIfLong(this string text, int maxLength) =>
            text == null || text.Length <= maxLength ? text : text[..(maxLength - 3)] + "...";

        /// <summary>
        /// The digits of a phone number, without a leading US country code 1 when there are 11.
        /// </summary>
        public static string ToTenDigitNumber(this string phoneNumber)
        {
            var digits = new string(phoneNumber.Where(char.IsDigit).ToArray());
            return digits.Length == 11 && digits[0] == '1' ? digits[1..] : digits;
        }

        public static T Deserialize<T>(this string json) => JsonConvert.DeserializeObject<T>(json);

        public static string Serialize<T>(this T value) => JsonConvert.SerializeObject(value);

        /// <summary>
        /// The phone number's digits put in a mask's '#' places, e.g. "###-###-####" gives 555-555-5555;
        /// a number whose digit count differs from the mask's stays as it is.
        /// </summary>
        public static string FormattedPhoneNumber(this string phoneNumber, string format)
        {
            var digits = phoneNumber.CleanPhone();
            if (digits is null || digits.Length != format.Count(c => c == '#'))
                return phoneNumber;
            var next = 0;
            return new string(format.Select(c => c == '#' ? digits[next++] : c).ToArray());
        }

        /// <summary>
        /// A full name as the first name and the last name's initial, e.g. "John Smith" gives "John S.".
        /// </summary>
        public static string GetAbbreviatedName(this string name)
        {
            var parts = name.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            return parts.Length < 2 ? name.Trim() : $"{parts[0]} {parts[^1][0]}.";
        }

        /// <summary>
        /// The last five-digit group of an address (its zip code), or null.
        /// </summary>
        public static string GetZipcode(this string address) =>
            address is null ? null : Regex.Matches(address, @"\b\d{5}\b").LastOrDefault()?.Value;

        public static string GetLast(this string text, int count) =>
            text is null || text.Length <= count ? text : text[^count..];

        /// <summary>
        /// A card expiry as typed (MM/YY or MM/YYYY) as the last day of that month, or null.
        /// </summary>
        public static DateTime? ToCreditCardExpirationDate(this string expiry)
        {
            var parts = expiry?.Split('/');
            if (parts?.Length != 2 || !int.TryParse(parts[0], out var month) || !int.TryParse(parts[1], out var year) || month is < 1 or > 12)
                return null;
            year = year < 100 ? 2000 + year : year;
            return new DateTime(year, month, DateTime.DaysInMonth(year, month));
        }
    }
}
