/*
 * Shows FAQ categories through a cache service. The constructor hands that service this class's
 * loader and busy setter. InitializeAsync fills the list from cache and then starts a remote load
 * in the background. Until a load lands, the list shows six placeholder categories, and every load
 * replaces the whole list. Expanding a category collapses the others, and tapping a FAQ opens its
 * URL as a deep link.
 */
using OBDATEC.Mobile.CX.Maui.Services.Application;
using OBDATEC.Mobile.CX.Maui.Services.Cache;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.CustomerSupport.Templates;
using OBDATEC.Mobile.CX.Maui.ViewModels.More.ContactCustomerCare;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.CustomerSupport;

public partial class FaqsViewModel : BaseViewModel
{
    private readonly ICacheStateService cacheStateService;
    private readonly IApplicationService applicationService;
    /// <summary>
    /// The list starts with placeholder rows so the page has something to render before any load
    /// completes.
    /// </summary>
    private RangeObservableCollection<FaqsCategoryItemViewModel> faqsCategoryList = new RangeObservableCollection<FaqsCategoryItemViewModel>(GetDefaultCategoryItems());

    public FaqsViewModel(ICacheStateService cacheStateService, IApplicationService applicationService)
    {
        this.cacheStateService = cacheStateService;
        this.applicationService = applicationService;
        // The service calls this delegate for its loads, and the bool is passed straight on to the
        // application service as fromCache.
        this.cacheStateService.InternalLoadAsync = LoadDataAsync;
        this.cacheStateService.SetIsBusyAsync = SetIsBusyAsync;
        this.cacheStateService.CatchExceptions = true;
    }

    [ObservableProperty]
    public bool isRefreshing;

    public RangeObservableCollection<FaqsCategoryItemViewModel> FaqsCategoryList => faqsCategoryList;

    [RelayCommand]
    private async Task CorporateContactAsync()
    {
        await Navigation.NavigateToAsync(nameof(CorporateContactViewModel));
    }

    [RelayCommand]
    private async Task ContactUsOnlineAsync()
    {
        await Navigation.NavigateToAsync(nameof(SelectYourTopicViewModel));
    }

    [RelayCommand]
    private async Task PullToRefreshAsync()
    {
        await cacheStateService.RefreshAsync();
        // Clears the pull-to-refresh spinner once the awaited refresh returns.
        IsRefreshing = false;
    }

    [RelayCommand]
    private async Task ExpandFaqAsync(FaqsCategoryItemViewModel faqsCategoryItemViewModel)
    {
        // Collapsing needs no follow-up, because only an expansion closes the other categories.
        if (!faqsCategoryItemViewModel.IsExpanded)
        {
            return;
        }

        // Waits for the remote load so the loop runs over the loaded list and not over
        // placeholders a reset would discard.
        await cacheStateService.WaitForRemoteAsync();
        foreach (var faq in FaqsCategoryList)
        {
            // Matching is by title, so any category sharing the expanded one's title also stays
            // open.
            if (faq.CategoryTitle != faqsCategoryItemViewModel.CategoryTitle)
            {
                faq.IsExpanded = false;
            }
        }
    }

    [RelayCommand]
    private async Task FaqItemSelectedAsync(FaqItemViewModel faqItemViewModel)
    {
        try
        {
            // A null item passes a null URL on, and any exception goes to the shared handler
            // instead of escaping the command.
            await DeepLinkService.OpenUrlAsync(faqItemViewModel?.Url);
        }
        catch (Exception ex)
        {
            await ExceptionHandler.HandleExceptionAsync(ex, nameof(FaqsViewModel));
        }
    }

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        // The cache load is awaited so cached data shows first, while the remote fetch runs
        // without being awaited.
        await cacheStateService.LoadFromCacheAsync();
        cacheStateService.LoadFromRemoteInBackground();
    }

    private async Task LoadDataAsync(bool fromCache)
    {
        var faqsViewModel = await applicationService.GetFaqsCategoryItemViewModels(fromCache);
        // reset: true replaces the placeholders or earlier data instead of appending to them.
        FaqsCategoryList.AddRange(faqsViewModel, reset: true);
    }

    private static IEnumerable<FaqsCategoryItemViewModel> GetDefaultCategoryItems()
    {
        var categoryItems = new List<FaqsCategoryItemViewModel>();
        for (int index = 0; index < 6; index++)
        {
            // Placeholders have only a title, so their Faqs list is null.
            var categoryItem = new FaqsCategoryItemViewModel() { CategoryTitle = "Loading......" };
            categoryItems.Add(categoryItem);
        }

        return categoryItems;
    }
}
