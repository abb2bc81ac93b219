/*
 * Binds the page to the CategoriesViewModel passed to its constructor, with no other code.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.Menu;

namespace OBDATEC.Mobile.CX.Maui.Views.Menu;

public partial class CategoriesView
{
    public CategoriesView(CategoriesViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
