using System.Text.RegularExpressions;

namespace OBDATEC.Mobile.CX.Maui.Validations
{
    public class ZipCodeRule : IValidationRule<string>
    {
        private static readonly Regex ZipCodeRegex = new(@"^\d{5}(-\d{4})?$");

        public string ValidationMessage { get; set; }

        public bool Check(string value) => value != null && ZipCodeRegex.IsMatch(value.Trim());
    }
}
