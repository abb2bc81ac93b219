using System.Text.RegularExpressions;

namespace OBDATEC.Mobile.CX.Maui.Validations
{
    /// <summary>
    /// A name holds letters only, with the spaces, hyphens, apostrophes and periods names carry.
    /// </summary>
    public class NameRule<T> : IValidationRule<T>
    {
        private static readonly Regex NameRegex = new(@"^[\p{L}\s'’.\-]*$");

        public string ValidationMessage { get; set; }

        public bool Check(T value) => NameRegex.IsMatch(value?.ToString() ?? string.Empty);
    }
}
