/*
 * Customize group kinds: None is 0, Radio is 1 and Checkbox is 2.
 */
namespace OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Templates
{
    public enum CustomizeGroupType
    {
        None = 0,
        Radio,
        Checkbox
    }
}
