/*
 * Accepts text made only of letters and whitespace; null and empty pass.
 */
using System.Text.RegularExpressions;

namespace OBDATEC.Mobile.CX.Maui.Validations
{
    public class AlphabetRule : IValidationRule<string>
    {
        /// <summary>
        /// \p{L} takes any Unicode letter, so "José" passes, while "O'Neil" and digits fail.
        /// </summary>
        private static readonly Regex AlphabetRegex = new(@"^[\p{L}\s]*$");

        public string ValidationMessage { get; set; }

        public bool Check(string value) => AlphabetRegex.IsMatch(value ?? string.Empty);
    }
}
