/*
 * Contract exposing only a settable IsValid flag.
 */
namespace OBDATEC.Mobile.CX.Maui.Validations
{
    public interface IValidity
    {
        bool IsValid { get; set; }
    }
}
