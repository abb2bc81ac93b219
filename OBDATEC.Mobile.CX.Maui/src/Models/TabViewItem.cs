/*
 * Observable tab state whose title, selection, initialization and type properties are generated by
 * the MVVM Toolkit.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace OBDATEC.Mobile.CX.Maui.Models;

public partial class TabViewItem : ObservableObject, ITabViewItem
{
    [ObservableProperty] private string title;
    [ObservableProperty] private bool isSelected;
    [ObservableProperty] private bool isInitialized;
    [ObservableProperty] private TabViewType tabViewType;
}
