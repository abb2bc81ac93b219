// Stand-in for PanCardView.EventArgs.ItemAppearingEventArgs: the item a cards view has just shown.
namespace PanCardView.EventArgs;

public class ItemAppearingEventArgs : System.EventArgs
{
    public ItemAppearingEventArgs(object item)
    {
        Item = item;
    }

    public object Item { get; }
}
