using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Order;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ReceiptView : BaseContentPage
{
}
