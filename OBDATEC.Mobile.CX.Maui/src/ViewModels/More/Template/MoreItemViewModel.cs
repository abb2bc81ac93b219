/*
 * Describes one menu entry: the toolkit generates notifying properties for the image, text, menu
 * type and navigation target, so bound views refresh when any of them is set.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.More.Template
{
    public partial class MoreItemViewModel : BaseViewModel
    {
        [ObservableProperty]
        string imageSource;
        
        [ObservableProperty]
        string text;
        
        [ObservableProperty]
        MoreMenuType type;

        [ObservableProperty]
        NavigateTo navigateTo;
    }
}
