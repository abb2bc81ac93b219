/*
 * Builds the page's markup-defined controls when the page is constructed.
 */
namespace OBDATEC.Mobile.CX.Maui.Views.Earn;

using Base;
using ViewModels.Earn;

public partial class LoadFundsView : BaseContentPage
{
    public LoadFundsView()
    {
        InitializeComponent();

    }
}
