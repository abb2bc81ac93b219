/*
 * Merges several child menu list providers into one list. Loading starts every child's LoadAsync
 * at once and waits for all of them. Once subscribed, a change to any child's Items rebuilds the
 * merged, sorted list. A change to any child's IsBusy marks this provider busy while any child is
 * still busy. A tap is passed to the first child that holds an item able to handle it.
 */
using OBDATEC.Mobile.CX.Maui.Extensions;
using System.ComponentModel;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.ViewModels.Menu.Templates;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Menu.MenuList.Providers;

public class BaseAggregateMenuListProvider : BaseMenuListProvider
{
    /// <summary>
    /// Stops handlers being attached twice, so repeated SubscribeEvents or UnsubscribeEvents calls
    /// do nothing until the other one runs.
    /// </summary>
    bool subscribedEvents;

    private List<BaseMenuListProvider> menuListProviders;

    public BaseAggregateMenuListProvider(List<BaseMenuListProvider> menuListProviders)
    {
        this.menuListProviders = menuListProviders;
    }

    public override async Task LoadAsync(MenuListContext context, bool fromCache)
    {
        List<Task> tasks = new List<Task>();
        foreach (var provider in this.menuListProviders)
        {
             tasks.Add(provider.LoadAsync(context, fromCache));
        }

        // Completes only after every child finishes; if any child fails, the exception surfaces
        // here once all tasks have ended.
        await Task.WhenAll(tasks);
    }

    private void ReloadItems()
    {
        var currentTime = DateTime.Now.TimeOfDay;

        int index = 1;
        // Items inside their serve window come first. ThenBy sorts false before true, so items
        // with an end time that are outside their window go last. Example at 12:00: an item served
        // 11:00–14:00 comes first, an item with no times comes next, and one served 06:00–10:00
        // comes last. The sorts are stable, so within each group the children keep their order.
        this.Items = this.menuListProviders
            .SelectMany(provider => provider.Items)
            ?.OrderByDescending(item => IsInBetweenRange(item, currentTime))
            ?.ThenBy(item => item.ServeEndTime.HasValue && item.ServeEndTime.HasValue && !IsInBetweenRange(item, currentTime))
            ?.Select(item => 
            {
                // The lambda captures the counter, so numbering from 1 happens while ToList runs.
                // The items are changed in place and are the same objects the children hold.
                item.Index = index++;
                return item;
            })
            ?.ToList();
    }

    private bool IsInBetweenRange(MenuListItemViewModel menuListItemViewModel, TimeSpan currentTime)
    {
        // An item missing either serve time never counts as currently served.
        if (menuListItemViewModel?.ServeStartTime == null) return false;
        if (menuListItemViewModel?.ServeEndTime == null) return false;

        return DateTimeExtensions.IsInBetweenRange(
            currentTime,
            menuListItemViewModel.ServeStartTime.Value,
            menuListItemViewModel.ServeEndTime.Value);
    }

    private async void Provider_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(Items):
                this.ReloadItems();
                break;

            case nameof(IsBusy):
                await this.SetIsBusyAsync(
                    this.menuListProviders.Any(p => p.IsBusy)
                );
                break;
        }
    }

    public override void SubscribeEvents()
    {
        if (this.subscribedEvents == false)
        {
            this.subscribedEvents = true;

            foreach (var provider in this.menuListProviders)
            {
                provider.PropertyChanged += this.Provider_PropertyChanged;

                provider.SubscribeEvents();
            }
        }
    }

    public override void UnsubscribeEvents()
    {
        if (this.subscribedEvents)
        {
            this.subscribedEvents = false;

            foreach (var provider in this.menuListProviders)
            {
                provider.PropertyChanged -= this.Provider_PropertyChanged;

                provider.UnsubscribeEvents();
            }
        }
    }

    /// <summary>
    /// Matches against each child's own items and passes the child its own matching item rather
    /// than the tapped one. With no match it falls back to the base implementation, which does
    /// nothing.
    /// </summary>
    public override Task OnItemTappedAsync(MenuListContext context, MenuListItemViewModel menuListItemViewModel)
    {
        foreach (var provider in this.menuListProviders)
        {
            foreach (var item in provider.Items)
            {
                if (!item.CanHandleTapFor(menuListItemViewModel))
                    continue;

                return provider.OnItemTappedAsync(context, item);
            }
        }

        return base.OnItemTappedAsync(context, menuListItemViewModel);
    }
}
