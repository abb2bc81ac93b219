using System.Text.RegularExpressions;

namespace OBDATEC.Mobile.CX.Maui.Validations
{
    /// <summary>
    /// A gift card PIN of 4 digits.
    /// </summary>
    public class GiftCardPinRule : IValidationRule<string>
    {
        private static readonly Regex PinRegex = new(@"^\d{4}$");

        public string ValidationMessage { get; set; }

        public bool Check(string value) => PinRegex.IsMatch(value ?? string.Empty);
    }
}
