/*
 * Adds no behavior yet; it only derives from GroupableItemsViewHandler for any GroupableItemsView
 * type.
 */
using Android.Graphics;
using AndroidX.RecyclerView.Widget;
using Microsoft.Maui.Controls.Handlers.Items;

namespace OBDATEC.Mobile.CX.Maui.Handlers.ExtendedCollectionView
{
    public class ExtendedGroupableItemsViewHandler<TItemsView> : GroupableItemsViewHandler<TItemsView>
        where TItemsView : Microsoft.Maui.Controls.GroupableItemsView
    {
        public ExtendedGroupableItemsViewHandler()
        {
        }
    }
}
