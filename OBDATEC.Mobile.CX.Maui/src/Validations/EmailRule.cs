/*
 * Checks an email address's shape: text, one @, then a domain holding a dot.
 */
using System.Text.RegularExpressions;

namespace OBDATEC.Mobile.CX.Maui.Validations
{
    public class EmailRule : IValidationRule<string>
    {
        private static readonly Regex EmailRegex = new(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");

        public string ValidationMessage { get; set; }

        /// <summary>
        /// Surrounding spaces are trimmed before matching, and null fails.
        /// </summary>
        public bool Check(string value) => value != null && EmailRegex.IsMatch(value.Trim());
    }
}
