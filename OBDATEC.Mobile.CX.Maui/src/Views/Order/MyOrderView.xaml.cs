/*
 * Lets callers set this page's title through ITitleViewUpdate by passing the text straight to
 * lblTitle's Title.
 */
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Order;

public partial class MyOrderView : BaseContentPage, ITitleViewUpdate
{
    public void UpdatePageTitle(string title)
    {
        lblTitle.Title = title;
    }
}
