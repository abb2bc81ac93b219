using System.Linq;

namespace OBDATEC.Mobile.CX.Maui.Validations
{
    /// <summary>
    /// A US phone number of 10 digits, however it is punctuated; a blank number passes.
    /// </summary>
    public class PhoneRule : IValidationRule<string>
    {
        public string ValidationMessage { get; set; }

        public bool Check(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return true;
            }

            var digits = new string(value.Where(char.IsDigit).ToArray());
            return digits.Length == 10 && value.All(c => char.IsDigit(c) || " ()-.+".Contains(c));
        }
    }
}
