/*
 * Selection action kinds; IncreaseStepper is 0, so it is the default value.
 */
namespace OBDATEC.Mobile.CX.Maui.ViewModels.Customization
{
    public enum SelectionActionType
    {
        IncreaseStepper,
        DecreaseStepper,
        Selected,
        Deselected,
        Code,
        Click
    }
}
