using System.Collections.Generic;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;

namespace OBDATEC.Mobile.CX.Maui.Validations
{
    /// <summary>
    /// A value with the rules it must pass. Validate runs them all: IsValid tells the result and
    /// Errors the failing rules' messages, which a silent run (or showMessage false) leaves empty.
    /// Once a run asks performOnPropertyChanged, every later change of Value validates again.
    /// </summary>
    public partial class ValidatableObject<T> : ObservableObject, IValidatable<T>
    {
        private bool validateOnValueChanged;
        private bool validateSilently;

        [ObservableProperty]
        private T value;

        [ObservableProperty]
        private List<string> errors = new();

        [ObservableProperty]
        private bool isValid = true;

        public List<IValidationRule<T>> Validations { get; set; } = new();

        bool IValidatable<T>.Validate() => Validate();

        public bool Validate(bool silent = false, bool showMessage = true, bool performOnPropertyChanged = false)
        {
            validateSilently = silent || !showMessage;
            validateOnValueChanged |= performOnPropertyChanged;

            var failed = Validations.Where(rule => !rule.Check(Value)).Select(rule => rule.ValidationMessage).ToList();

            Errors = validateSilently ? new List<string>() : failed;
            IsValid = !failed.Any();

            return IsValid;
        }

        partial void OnValueChanged(T value)
        {
            if (validateOnValueChanged)
            {
                Validate(validateSilently);
            }
        }
    }
}
