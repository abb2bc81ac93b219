/*
 * Carries menu navigation state between screens, with a Properties dictionary for extra keyed
 * values. The copy constructor builds a new instance from an existing one. TryGetProperty reads
 * Properties, and its generic overload adds a type check on top.
 */
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.Core;

namespace OBDATEC.Mobile.CX.Maui.Models;

public class MenuNavigationData
{
    public MenuNavigationData() { }
    /// <summary>
    /// Copies six members and gives the copy its own dictionary, so adding or removing keys leaves
    /// the source untouched, though the values themselves are shared. Title and
    /// ClientIdForReplaceUnavailableRecipe are not copied. A null argument throws.
    /// </summary>
    public MenuNavigationData(MenuNavigationData copyFromNavigationData)
    {
        Location = copyFromNavigationData.Location;
        PickupType = copyFromNavigationData.PickupType;
        MenuListMode = copyFromNavigationData.MenuListMode;
        MenuFlowMode = copyFromNavigationData.MenuFlowMode;
        Offer = copyFromNavigationData.Offer;
        RecipeItemDeepLink = copyFromNavigationData.RecipeItemDeepLink;

        if (copyFromNavigationData.Properties != null)
        {
            Properties = new Dictionary<string, object>();
            foreach (KeyValuePair<string, object> propertyInfo in copyFromNavigationData.Properties)
            {
                Properties[propertyInfo.Key] = propertyInfo.Value;
            }
        }
    }

    public IUnitLocationService Location { get; set; }
    public PickupTypeViewModel PickupType { get; set; }
    public string ClientIdForReplaceUnavailableRecipe { get; set; }
    public MenuListMode? MenuListMode { get; set; }
    public MenuFlowMode MenuFlowMode { get; set; }
    public Offer Offer { get; set; }
    public RecipeItemDeepLink RecipeItemDeepLink { get; set; }
    public string Title { get; set; }
    public Dictionary<string, object> Properties { get; set; }

    /// <summary>
    /// Returns false with default(T) when the key is missing or the stored value is not a T. A
    /// stored null also fails, since null is never matched by an is T test.
    /// </summary>
    public bool TryGetProperty<T>(string key, out T value)
    {
        if (TryGetProperty(key, out object propertyValue) && propertyValue is T)
        {
            value = (T)propertyValue;
            return true;
        }

        value = default(T);
        return false;
    }

    /// <summary>
    /// A null Properties dictionary reads as having no entries. A null key throws
    /// ArgumentNullException from the dictionary.
    /// </summary>
    public bool TryGetProperty(string key, out object value)
    {
        if (Properties != null)
        {
            return Properties.TryGetValue(key, out value);
        }

        value = null;
        return false;
    }
}
