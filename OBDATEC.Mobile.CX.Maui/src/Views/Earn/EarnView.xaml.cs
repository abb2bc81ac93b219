/*
 * Page code-behind on BaseContentPage whose constructor only loads its XAML-declared UI.
 */
using Microsoft.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Earn;

public partial class EarnView : BaseContentPage
{

    public EarnView()
    {
        // Named XAML elements stay unset until this call runs.
        InitializeComponent();
    }
}
