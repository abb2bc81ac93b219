/*
 * View model for one menu list row, holding observable display fields and a key-value property bag
 * that identifies what the row stands for. Equality compares the type, the bag contents, and the
 * text and image ignoring case, which lets providers spot a list that has not changed. Tap routing
 * uses a looser match on type and bag only. Providers set the serve times and Index to order and
 * number rows.
 */
using System.CodeDom.Compiler;
using CommunityToolkit.Mvvm.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Menu.Templates;

public partial class MenuListItemViewModel : BaseViewModel
{
    [ObservableProperty]
    private string imageUrl;

    [ObservableProperty]
    private string itemTitleText;

    public Dictionary<string, object> Properties
    {
        get;
        set;
    }

    [ObservableProperty]
    private string itemShortTitleText;

    [ObservableProperty]
    private string itemSubtitleText;

    [ObservableProperty]
    private bool isBannerVisible;

    [ObservableProperty]
    private bool isLTO;

    [ObservableProperty]
    private bool isSelected;

    [ObservableProperty]
    private Color textBackgroundColor = Colors.Transparent;

    public MenuListItemViewModel()
    {
        // Starts with the platform placeholder image until a real URL is assigned.
        this.ImageUrl = GetDefaultImage().Value;
    }

    public T GetProperty<T>(string key)
        => this.GetProperty<T>(key, default);

    public T GetProperty<T>(string key, T defaultValue)
    {
        if (this.TryGetProperty(key, out T value))
            return value;

        return defaultValue;
    }

    public bool TryGetProperty<T>(string key, out T value)
    {
        // Fails when there is no bag, the key is absent, or the stored value is not a T. For
        // example, an int stored under a key and read as long fails.
        if (this.Properties?.TryGetValue(key, out var oValue) == true && oValue is T tValue)
        {
            value = tValue;
            return true;
        }

        value = default;
        return false;
    }

    public void SetProperty<T>(string key, T value)
    {
        // Creates the bag on first use; setting an existing key overwrites its value.
        this.Properties ??= new();
        this.Properties[key] = value;
    }

    /// <summary>
    /// Write-only property that copies the platform value's Value into ImageUrl.
    /// </summary>
    public PlatformValue<string> PlatformImageUrl
    {
        set { this.ImageUrl = value.Value; }
    }

    public int Index { get; set; }

    public bool UseMealBuilder { get; set; }

    public bool HasSubtitleText
        => !String.IsNullOrEmpty(this.ItemSubtitleText);

    public MenuLandingItemType ItemType { get; set; }

    public TimeSpan? ServeStartTime { get; set; }

    public TimeSpan? ServeEndTime { get; set; }

    protected virtual bool Equals(MenuListItemViewModel item)
        => item != null
           && this.ItemType == item.ItemType
           && this.PropertiesMatch(item)
           && String.Equals(this.ItemTitleText, item.ItemTitleText, StringComparison.OrdinalIgnoreCase)
           && String.Equals(this.ItemSubtitleText, item.ItemSubtitleText, StringComparison.OrdinalIgnoreCase)
           && String.Equals(this.ImageUrl, item.ImageUrl, StringComparison.OrdinalIgnoreCase)
           && this.HasSubtitleText == item.HasSubtitleText;

    public override bool Equals(object obj)
        => obj is MenuListItemViewModel menuListItemViewModel && this.Equals(menuListItemViewModel);

    public override int GetHashCode()
        => base.GetHashCode();

    public PlatformValue<string> GetDefaultImage()
        => new PlatformValue<string>
        {
            iOSValue = "Placeholder",
            AndroidValue = "image_na_sm"
        };

    /// <summary>
    /// Ignores text and image, so a tapped row still matches a provider item whose display fields
    /// have changed since.
    /// </summary>
    public virtual bool CanHandleTapFor(MenuListItemViewModel item)
        => item != null
           && this.ItemType == item.ItemType
           && this.PropertiesMatch(item);

    protected virtual bool PropertiesMatch(MenuListItemViewModel item)
        => this.PropertiesMatch(item?.Properties, this.Properties);

    /// <summary>
    /// Compares without regard to order: counts must match and every key in the first must be in
    /// the second with a matching value. Two null bags match; a single null bag does not.
    /// </summary>
    protected virtual bool PropertiesMatch(Dictionary<string, object> properties1, Dictionary<string, object> properties2)
    {
        if (properties1 == null)
            return properties2 == null;

        if (properties2 == null)
            return false;

        if (properties1.Count != properties2.Count)
            return false;

        foreach (var property1 in properties1)
        {
            if (!properties2.TryGetValue(property1.Key, out var value2))
                return false;

            if (!this.PropertiesValuesMatch(property1.Value, value2))
                return false;
        }

        return true;
    }

    protected virtual bool PropertiesValuesMatch(object value1, object value2)
    {
        if (value1 == null)
            return value2 == null;

        if (value2 == null)
            return false;

        // Relies on the values' own Equals, so boxed numbers of different types, such as 1 and 1L,
        // do not match.
        return value1.Equals(value2);
    }
}
