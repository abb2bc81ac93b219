/*
 * Matches the value against a fixed pattern after removing hyphens; null fails.
 */
using System.Text.RegularExpressions;

namespace OBDATEC.Mobile.CX.Maui.Validations
{
    /// <summary>
    /// A 6-digit code, hyphens aside.
    /// </summary>
    public class CodeRule : IValidationRule<string>
    {
        private static readonly Regex CodeRegex = new(@"^\d{6}$");

        public string ValidationMessage { get; set; }

        /// <summary>
        /// "123-456" becomes "123456" and passes, but spaces are not removed, so "123 456" fails.
        /// \d also matches non-ASCII Unicode digits.
        /// </summary>
        public bool Check(string value) => CodeRegex.IsMatch(value?.Replace("-", string.Empty) ?? string.Empty);
    }
}
