/*
 * Contract for updating a page's title with a given string.
 */
namespace OBDATEC.Mobile.CX.Maui.Utilities;

public interface ITitleViewUpdate
{
    void UpdatePageTitle(string title);
}
