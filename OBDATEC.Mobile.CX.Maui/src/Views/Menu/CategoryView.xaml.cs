/*
 * Hands itself to its view model as the callback; each callback scrolls the category list to a
 * menu item or the recipe list to its top.
 */
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Menu;
using OBDATEC.Mobile.CX.Maui.ViewModels.Menu.Templates;

namespace OBDATEC.Mobile.CX.Maui.Views.Menu;

public partial class CategoryView : IViewCallback
{
    public CategoryView(CategoryViewModel viewModel)
    {
        InitializeComponent();

        viewModel.ViewCallback = this;
        BindingContext = viewModel;
    }

    public async Task ExecuteAsync(object value)
    {
        await Task.Delay(100);
        if (value is MenuListItemViewModel menuListItemViewModel)
        {
            categoriesCollectionView.ScrollTo(menuListItemViewModel, position: ScrollToPosition.Center, animate: false);
        }
        // Null resets the recipe list to index 0; any other non-menu-item value scrolls nothing.
        if (value == null)
        {
            recipesCollectionView.ScrollTo(0, position: ScrollToPosition.MakeVisible, animate: false);
        }
    }

}
