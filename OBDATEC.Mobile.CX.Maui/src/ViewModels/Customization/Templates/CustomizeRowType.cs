/*
 * Customize row kinds: Header is 0 and Cells is 1.
 */
namespace OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Templates
{
    public enum CustomizeRowType
    {
        Header = 0,
        Cells
    }
}
