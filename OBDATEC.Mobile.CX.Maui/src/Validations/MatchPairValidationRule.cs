namespace OBDATEC.Mobile.CX.Maui.Validations
{
    /// <summary>
    /// Passes when the value equals the current value of the paired field.
    /// </summary>
    public class MatchPairValidationRule<T> : IValidationRule<T>
    {
        private readonly ValidatableObject<T> pair;

        public MatchPairValidationRule(ValidatableObject<T> pair)
        {
            this.pair = pair;
        }

        public string ValidationMessage { get; set; }

        public bool Check(T value) => Equals(value, pair.Value);
    }
}
