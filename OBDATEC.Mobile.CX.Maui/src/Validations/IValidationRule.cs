/*
 * A single validation rule for T: Check returns a bool and ValidationMessage holds its text.
 */
namespace OBDATEC.Mobile.CX.Maui.Validations
{
    public interface IValidationRule<T>
    {
        string ValidationMessage { get; set; }
        bool Check(T value);
    }
}
