/*
 * A composite home card whose children are the tab options, the What's New list and the favorite
 * orders list. Loading creates each child once and reuses it on later loads, then publishes the
 * children as ChildCards in that order before the base load runs. The remaining methods pass
 * favorite and What's New updates to the matching child. Because of that, they depend on a load
 * having already created that child.
 */
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Home;
using OBDATEC.Mobile.CX.Maui.Services.Application;
using OBDATEC.Mobile.CX.Maui.Services.Favorite;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Home.Templates;

public class TabCardViewModel : BaseCardViewModel
{
    private readonly IApplicationService applicationService;
    private readonly IFavoritesService favoritesService;
    private TabCardOptionsViewModel tabCardOptionsViewModel;
    private TabCardWhatsNewViewModel tabCardWhatsNewViewModel;
    private FavoriteOrdersCardViewModel favoriteOrdersCardViewModel;

    public TabCardViewModel(IApplicationService applicationService, IFavoritesService favoritesService, CardItem cardItem) : base(CardType.TabCard)
    {
        this.applicationService = applicationService;
        this.favoritesService = favoritesService;
        CardItem = cardItem;
    }

    public override bool HasChildCards => true;

    protected override Task InternalLoadAsync(bool fromCache)
    {
        List<BaseCardViewModel> items = [];

        try
        {
            // The ??= operator keeps the same child instances across reloads, so their state and
            // bindings survive a refresh.
            tabCardOptionsViewModel ??= new TabCardOptionsViewModel();

            tabCardWhatsNewViewModel ??= new TabCardWhatsNewViewModel();

            favoriteOrdersCardViewModel ??= new FavoriteOrdersCardViewModel(favoritesService, CardItem);

            items.Add(tabCardOptionsViewModel);

            items.Add(tabCardWhatsNewViewModel);

            items.Add(favoriteOrdersCardViewModel);

            ChildCards = items;
        }
        catch (Exception)
        {
        }

        return base.InternalLoadAsync(fromCache);
    }

    public bool DeleteFavorite(long id)
    {
        // Returns false when no load has created the favorites child yet.
        return favoriteOrdersCardViewModel?.DeleteFavorite(id) ?? false;
    }

    public void ShowHideEmptyView()
    {
        favoriteOrdersCardViewModel?.ShowHideEmptyView();
    }

    public async Task UpdateFavoriteAsync(MealInfo mealInfo, string favoriteName)
    {
        if (mealInfo == null)
        {
            return;
        }

        // Changes the caller's MealInfo in place, setting its Id to the meal id and its name to
        // the new favorite name, and only then refreshes the favorites list with it.
        mealInfo.Id = mealInfo.MealId;
        mealInfo.Name = favoriteName;

        await favoriteOrdersCardViewModel.RefreshAsync(mealInfo);
    }

    public void SetWhatsNewCards(IEnumerable<ContentCardViewModel> contentCardViewModels)
    {
        tabCardWhatsNewViewModel.SetCards(contentCardViewModels);
    }
}
