/*
 * Validatable contract with change notifications, a rule list for T, error strings, a Validate
 * method returning bool and a settable IsValid flag.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace OBDATEC.Mobile.CX.Maui.Validations
{
    public interface IValidatable<T> : INotifyPropertyChanged
    {
        List<IValidationRule<T>> Validations { get; }
        List<string> Errors { get; set; } 
        bool Validate();
        bool IsValid { get; set; }
    }
}
