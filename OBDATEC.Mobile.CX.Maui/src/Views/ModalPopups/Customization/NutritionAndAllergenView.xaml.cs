using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.Customization;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.ModalPopups.Customization;

public partial class NutritionAndAllergenView : BaseContentPage
{
    public NutritionAndAllergenView(NutritionAndAllergenViewModel viewModel) : this()
    {
        // The bindings made by this() resolve against the view model supplied by the caller.
        BindingContext = viewModel;
    }
}
