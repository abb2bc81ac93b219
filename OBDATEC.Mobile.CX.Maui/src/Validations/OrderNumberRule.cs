using System.Text.RegularExpressions;

namespace OBDATEC.Mobile.CX.Maui.Validations
{
    /// <summary>
    /// The order number matches the location's order number format.
    /// </summary>
    public class OrderNumberRule : IValidationRule<string>
    {
        public string ValidationMessage { get; set; }

        public Regex Regex { get; set; }

        public bool Check(string value) => Regex?.IsMatch(value ?? string.Empty) ?? true;
    }
}
