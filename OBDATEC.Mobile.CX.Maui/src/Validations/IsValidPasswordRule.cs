using System.Linq;

namespace OBDATEC.Mobile.CX.Maui.Validations
{
    /// <summary>
    /// At least 8 characters, with a letter and a digit.
    /// </summary>
    public class IsValidPasswordRule<T> : IValidationRule<T>
    {
        public string ValidationMessage { get; set; }

        public bool Check(T value)
        {
            var password = value?.ToString() ?? string.Empty;
            return password.Length >= 8 && password.Any(char.IsLetter) && password.Any(char.IsDigit);
        }
    }
}
