using System.Text.RegularExpressions;

namespace OBDATEC.Mobile.CX.Maui.Validations
{
    /// <summary>
    /// A US ZIP code of 5 digits, or ZIP+4; a blank ZIP passes (a form that needs one adds a
    /// not-empty rule).
    /// </summary>
    public class ZipCodeRule : IValidationRule<string>
    {
        private static readonly Regex ZipCodeRegex = new(@"^\d{5}(-\d{4})?$");

        public string ValidationMessage { get; set; }

        public bool Check(string value) => string.IsNullOrWhiteSpace(value) || ZipCodeRegex.IsMatch(value.Trim());
    }
}
