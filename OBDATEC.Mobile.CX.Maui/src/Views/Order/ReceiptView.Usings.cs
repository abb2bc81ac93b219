using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order;
using OBDATEC.Mobile.CX.Maui.Views.Base;
using OBDATEC.Mobile.CX.Maui.Views.Home;
using OBDATEC.Mobile.CX.Maui.Views.Location;

namespace OBDATEC.Mobile.CX.Maui.Views.Order;

public partial class ReceiptView : BaseContentPage
{
}
