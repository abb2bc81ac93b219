/*
 * Matches a string against a pattern given at construction, together with its message. Null is
 * matched as an empty string.
 */
using System.Text.RegularExpressions;

namespace OBDATEC.Mobile.CX.Maui.Validations
{
    public class RegexRule : IValidationRule<string>
    {
        private readonly Regex regex;

        public RegexRule(Regex regex, string validationMessage)
        {
            this.regex = regex;
            ValidationMessage = validationMessage;
        }

        public string ValidationMessage { get; set; }

        public bool Check(string value) => regex.IsMatch(value ?? string.Empty);
    }
}
