/*
 * Item row kinds, numbered from None at 0 through ExtrasAndSauces at 4.
 */
namespace OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Templates
{
    public enum ItemRowType
    {
        None = 0,
        Customize,
        Side,
        Drink,
        ExtrasAndSauces
    }
}
