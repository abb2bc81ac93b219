/*
 * Code-behind that builds this view's XAML-declared layout on construction.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.Templates;

namespace OBDATEC.Mobile.CX.Maui.Views.Order.Templates;

public partial class TotalItemView
{
    public TotalItemView()
    {
        // Named XAML elements stay unset until this call runs.
        InitializeComponent();
    }
}
