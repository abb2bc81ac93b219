/*
 * Base for providers that supply a bindable list of menu rows. The list starts as ten grey loading
 * placeholders until a subclass assigns real items. Setting Items raises a change notification
 * only when the new list differs element by element, and aggregate providers listen for that
 * notification.
 */
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.Menu.Templates;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Menu.MenuList.Providers;

public abstract class BaseMenuListProvider : BaseViewModel
{
    List<MenuListItemViewModel> items = BaseMenuListProvider.GetDefaultItems().ToList();

    public abstract Task LoadAsync(MenuListContext context, bool fromCache);

    public static IEnumerable<MenuListItemViewModel> GetDefaultItems()
    {
        // Produces ten rows with whitespace text on a grey background, shown while data loads.
        for (int i = 1; i <= 10; i++)
        {
            yield return new MenuListItemViewModel
            {
                ItemType = MenuLandingItemType.Loading,
                ItemTitleText = "           ",
                ItemSubtitleText = "             ",
                TextBackgroundColor = Color.FromArgb("#E7E7E7")
            };
        }
    }

    public List<MenuListItemViewModel> Items
    {
        get
        {
            return this.items;
        }
        set
        {
            var oldItems = this.items;
            this.items = value;

            // SequenceEqual uses MenuListItemViewModel.Equals, so a reload with equal content
            // raises no notification. Assigning null throws here because SequenceEqual does not
            // accept a null sequence.
            if (oldItems.SequenceEqual(this.items) == false)
            {
                this.OnPropertyChanged(nameof(Items));
            }
        }
    }

    protected virtual string GetSubtitleText(int count)
    {
        // Example: a count of 3 is formatted into the resource string, while 0 or 1 gives empty
        // text.
        if (count > 1)
        {
            return String.Format(AppStrings.MenuCategorySubtext, count);
        }

        return String.Empty;
    }

    protected virtual string GetAbsoluteImageUrl(string imageName)
    {
        if (String.IsNullOrEmpty(imageName))
            return null;

        return string.Empty;
    }

    public virtual void SubscribeEvents()
    {
    }

    public virtual void UnsubscribeEvents()
    {
    }

    public virtual Task OnItemTappedAsync(MenuListContext context, MenuListItemViewModel menuListItemViewModel)
    {
        return Task.FromResult(0);
    }

    /// <summary>
    /// Returns the first of this provider's items whose CanHandleTapFor accepts the given item, or
    /// null if none does.
    /// </summary>
    protected virtual MenuListItemViewModel GetTappableItem(MenuListItemViewModel menuListItemViewModel)
    {
        foreach (var item in this.Items)
        {
            if (!item.CanHandleTapFor(menuListItemViewModel))
                continue;

            return item;
        }

        return null;
    }
}
