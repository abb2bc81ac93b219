/*
 * Three sizes a button can be rendered in.
 */
namespace OBDATEC.Mobile.CX.Maui.Controls
{
    public enum ButtonType
    {
        Large,
        Small,
        XtraSmall
    }
}
