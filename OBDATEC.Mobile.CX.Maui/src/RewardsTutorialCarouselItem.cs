/*
 * Observable item whose ImageName and Instructions properties are generated by the toolkit from
 * the two fields below.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui;

public partial class RewardsTutorialCarouselItem : BaseViewModel
{    
    [ObservableProperty] string imageName;
    [ObservableProperty] List<RewardsTutorialInstruction> instructions;
}
