/*
 * Entree through ExtraAndDippingSauces take 0 to 3, and None is 4.
 */
namespace OBDATEC.Mobile.CX.Maui.ViewModels.Customization
{
    public enum MealComponentType
    {
        Entree = 0,
        Side,
        Drink,
        ExtraAndDippingSauces,
        None = 4
    }
}
