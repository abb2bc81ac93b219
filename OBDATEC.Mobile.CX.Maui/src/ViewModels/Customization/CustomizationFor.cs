/*
 * Customization mode values: Add is 0 and Edit is 1.
 */
namespace OBDATEC.Mobile.CX.Maui.ViewModels.Customization
{
    public enum CustomizationFor
    {
        Add = 0,
        Edit
    }
}
