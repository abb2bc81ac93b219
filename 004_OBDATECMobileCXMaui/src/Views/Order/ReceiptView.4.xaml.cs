using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Order;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ReceiptView : BaseContentPage
{
    public ReceiptView()
    {
        // Builds the compiled XAML content; must run before the page is used.
        InitializeComponent();
    }
}
