/*
 * Settable tab state made up of a title, a selection flag, a tab kind and an initialization flag.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public interface ITabViewItem
{
    string Title { get; set; }
    bool IsSelected { get; set; }
    TabViewType TabViewType { get; set; }
    bool IsInitialized { get; set; }
}
