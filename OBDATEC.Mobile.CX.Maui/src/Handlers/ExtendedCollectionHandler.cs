/*
 * Adds a "BounceEnabled" entry to the collection view handler's mapper, so that property change
 * calls UpdateBounceEnabled with the handler and the view.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls.Handlers.Items;
using CollectionView = Microsoft.Maui.Controls.CollectionView;

namespace OBDATEC.Mobile.CX.Maui.Handlers;

public class ExtendedCollectionHandler : CollectionViewHandler
{
    public ExtendedCollectionHandler()
    {
        Mapper.AppendToMapping("BounceEnabled", UpdateBounceEnabled);
    }

    public void UpdateBounceEnabled(CollectionViewHandler handler, CollectionView view)
    {
    }
}
