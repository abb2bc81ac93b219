/*
 * Picks a tab's data template by the item's Title, choosing among three settable templates.
 */
using OBDATEC.Mobile.CX.Maui.Models;

namespace OBDATEC.Mobile.CX.Maui.Views.Templates;

public class TestTabDataTemplateSelector : DataTemplateSelector
{
    public DataTemplate NearbyTemplate { get; set; }
    public DataTemplate RecentsTemplate { get; set; }
    public DataTemplate FavoritesTemplate { get; set; }

    protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
    {
        // Titles match exactly and case-sensitively, so "nearby" falls to the default arm and gets
        // a new empty DataTemplate.
        return (item as ITabViewItem).Title switch
        {
            "Nearby" => NearbyTemplate,
            "Recents" => RecentsTemplate,
            "Favorites" => FavoritesTemplate,
            _ => new DataTemplate(),
        };
    }
}
