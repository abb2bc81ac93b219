/*
 * Supplies the tab strip for the home tab card. It is built once in the constructor as three tabs
 * in a fixed order: What's New, Recents and Favorites.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Dtos.Home;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Home.Templates;

public partial class TabCardOptionsViewModel : BaseCardViewModel
{
    [ObservableProperty]
    private List<ITabViewItem> tabs;

    public TabCardOptionsViewModel() : base(CardType.TabCard)
    {
        PopulateTabView();
    }

    private void PopulateTabView()
    {
        Tabs =
        [
            new TabViewItem
            {
                // What's New is the only tab created with IsSelected set, so it is the one shown
                // first.
                Title = AppStrings.WhatsNewText,
                TabViewType = TabViewType.WhatsNew,
                IsSelected = true,
            },
            new TabViewItem
            {
                Title = AppStrings.RecentsText,
                TabViewType = TabViewType.Recent,
            },
            new TabViewItem
            {
                Title = AppStrings.FavoritesText,
                TabViewType = TabViewType.Favorites,
            },
        ];
    }
}
