using CommunityToolkit.Maui.Views;

namespace OBDATEC.Mobile.CX.Maui.Controls
{
    /// <summary>
    /// The app's expander: the toolkit's, under the app's own name for its views to use.
    /// </summary>
    public class CustomExpander : Expander
    {
    }
}
