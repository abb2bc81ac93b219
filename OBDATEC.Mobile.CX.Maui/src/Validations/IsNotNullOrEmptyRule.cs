/*
 * A string passes only if it has a non-whitespace character. Any other value passes when it is not
 * null.
 */
namespace OBDATEC.Mobile.CX.Maui.Validations
{
    public class IsNotNullOrEmptyRule<T> : IValidationRule<T>
    {
        public string ValidationMessage { get; set; }

        public bool Check(T value) => value is string text ? !string.IsNullOrWhiteSpace(text) : value != null;
    }
}
