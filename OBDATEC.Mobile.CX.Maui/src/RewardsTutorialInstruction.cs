/*
 * Observable instruction with text and an optional tap command; IsInteractable is true only when
 * TapCommand is not null.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui;

public partial class RewardsTutorialInstruction : BaseViewModel
{
    [ObservableProperty] string text;
    [ObservableProperty] ICommand tapCommand;

    public bool IsInteractable => TapCommand != null;
}
