/*
 * Shows the account's point activities grouped by month, loaded through the cache state service.
 * The constructor gives that service this page's loader and busy toggle. InitializeAsync then
 * shows the cached copy and asks for the remote copy in the background, and pull-to-refresh goes
 * through the same service. Each load rebuilds the groups from its response.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Cache;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.More.Template;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.More;

/// <summary>
/// The account's activities (Acct /me/history), newest first, one group per month.
/// </summary>
public partial class AccountHistoryViewModel : BaseViewModel
{
    private readonly IAccountService accountService;
    private readonly ICacheStateService cacheStateService;

    [ObservableProperty]
    private bool isRefreshing;

    public RangeObservableCollection<AccountHistoryGroupItemViewModel> AccountHistoryGroupItems { get; } = new();

    public AccountHistoryViewModel(IAccountService accountService, ICacheStateService cacheStateService)
    {
        this.accountService = accountService;
        this.cacheStateService = cacheStateService;
        // The flag LoadDataAsync receives goes straight to the account service, so the cache
        // service decides which source each call reads.
        this.cacheStateService.InternalLoadAsync = LoadDataAsync;
        this.cacheStateService.SetIsBusyAsync = SetIsBusyAsync;
        this.cacheStateService.CatchExceptions = true;
    }

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        await cacheStateService.LoadFromCacheAsync();
        cacheStateService.LoadFromRemoteInBackground();
    }

    [RelayCommand]
    private async Task PullToRefreshAsync()
    {
        await cacheStateService.RefreshAsync();
        // Stops the pull-to-refresh spinner once the refresh has finished.
        IsRefreshing = false;
    }

    /// <summary>
    /// Only link entries open anything; the history served has no link entries.
    /// </summary>
    [RelayCommand]
    private Task SelectAccountHistoryItemAsync(AccountHistoryItemViewModel item) => Task.CompletedTask;

    private async Task LoadDataAsync(bool fromCache)
    {
        // history may be null, and a null response or null Activities list builds no groups.
        var history = await accountService.GetAccountHistoryAsync(fromCache);
        // Items are sorted by UTC time before grouping, and GroupBy keeps first-seen order, so
        // both months and entries are newest first. For example, 10 May, 3 May and 28 April give
        // May (10, 3) and then April (28). Points of 15, -20 and 0 read "+15 pts", "-20 pts" and
        // "0 pts".
        var groups = (history?.Activities ?? new())
            .Select(activity => new AccountHistoryItemViewModel
            {
                DateTime = activity.DateTime.ToLocalTime(),
                DateTimeUtc = activity.DateTimeUtc,
                SortDateTime = activity.DateTimeUtc,
                Title = activity.Description,
                Description = activity.DateTime.ToLocalTime().ToString("d"),
                Points = activity.Points,
                SecondaryTitle = $"{activity.Points:+#;-#;0} pts",
                ShowAmount = false
            })
            .OrderByDescending(item => item.SortDateTime)
            .GroupBy(item => item.DateTime.ToString("MMMM yyyy"))
            .Select(group => new AccountHistoryGroupItemViewModel(group.Key, group.ToList()));

        AccountHistoryGroupItems.AddRange(groups, true);
    }
}
