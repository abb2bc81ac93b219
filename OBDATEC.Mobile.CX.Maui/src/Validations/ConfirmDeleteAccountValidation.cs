namespace OBDATEC.Mobile.CX.Maui.Validations
{
    /// <summary>
    /// Passes only when the word "delete" is typed, in any case.
    /// </summary>
    public class ConfirmDeleteAccountValidation : IValidationRule<string>
    {
        public string ValidationMessage { get; set; }

        public bool Check(string value) => string.Equals(value, "delete", StringComparison.OrdinalIgnoreCase);
    }
}
