/*
 * Passes strings at least minLength long. Null counts as length 0, so it fails for any minLength
 * above 0.
 */
namespace OBDATEC.Mobile.CX.Maui.Validations
{
    public class MinLengthRule : IValidationRule<string>
    {
        private readonly int minLength;

        public MinLengthRule(int minLength)
        {
            this.minLength = minLength;
        }

        public string ValidationMessage { get; set; }

        public bool Check(string value) => (value?.Length ?? 0) >= minLength;
    }
}
