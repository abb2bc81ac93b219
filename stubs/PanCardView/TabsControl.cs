// Stand-in for PanCardView.Controls.TabsControl: the app only names the type.
using Microsoft.Maui.Controls;

namespace PanCardView.Controls;

public class TabsControl : ContentView
{
}
