/*
 * Holds one tracking custom-variable constant, City, set to 1.
 */
namespace OBDATEC.Mobile.CX.Maui.Tracking
{
    public static class CustomVariable
    {
        public const int City = 1;
    }
}
