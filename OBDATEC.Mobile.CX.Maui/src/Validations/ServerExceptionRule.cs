namespace OBDATEC.Mobile.CX.Maui.Validations
{
    /// <summary>
    /// Carries an error the server gave for the value: it fails while ValidationMessage is set.
    /// </summary>
    public class ServerExceptionRule : IValidationRule<string>
    {
        public string ValidationMessage { get; set; }

        public bool Check(string value) => string.IsNullOrEmpty(ValidationMessage);
    }
}
