/*
 * Holds the display data for one contact-us row. These plain auto-properties raise no change
 * notifications themselves.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.VirtualGiftCard.Templates;

public class GiftCardContactUsItemViewModel : BaseItemViewModel
{
    public string IconImage { get; set; }

    public string Title { get; set; }

    public string SubText { get; set; }

    public GiftCardContactUsItemType ItemType { get; set; }
    public string SeparatorHeight { get; set; }

    public bool IsArrowHidden { get; set; }
}
