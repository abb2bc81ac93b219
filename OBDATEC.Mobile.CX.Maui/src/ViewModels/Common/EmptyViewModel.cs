/*
 * A page view model that adds nothing to BaseViewModel.
 */
namespace OBDATEC.Mobile.CX.Maui.ViewModels.Common;

public class EmptyViewModel : BaseViewModel
{
    public EmptyViewModel()
    {
    }
}
