/*
 * Holds the data for one free-points entry; its properties raise no change notifications, so later
 * edits won't refresh bound views.
 */
using OBDATEC.Mobile.CX.Maui.Models;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Earn.Template;

public class EarnFreePointsItemViewModel
{
    public string ImageSource { get; set; }
    public string Text { get; set; }
    public int Points { get; set; }
    public EarnFreePointType Type { get; set; }
}
