/*
 * Describes one gift card design. SendGiftCardViewModel fills it from a card image and passes its
 * Url to the details page.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.VirtualGiftCard;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.VirtualGiftCard.Templates;

public partial class SendGiftCardItemViewModel : BaseItemViewModel
{
    [ObservableProperty]
    int id;

    [ObservableProperty]
    string url;

    [ObservableProperty]
    string description;
}
