/*
 * Item group kinds, numbered from None at 0 through ExtrasAndSauces at 3.
 */
namespace OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Templates
{
    public enum ItemGroupType
    {
        None = 0,
        Customize,
        SideAndDrink,
        ExtrasAndSauces
    }
}
