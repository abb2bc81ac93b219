using System.Text.RegularExpressions;

namespace OBDATEC.Mobile.CX.Maui.Validations
{
    /// <summary>
    /// A gift card number of 16 to 19 digits.
    /// </summary>
    public class GiftCardRule : IValidationRule<string>
    {
        private static readonly Regex GiftCardRegex = new(@"^\d{16,19}$");

        public string ValidationMessage { get; set; }

        public bool Check(string value) => GiftCardRegex.IsMatch(value?.Replace(" ", string.Empty) ?? string.Empty);
    }
}
