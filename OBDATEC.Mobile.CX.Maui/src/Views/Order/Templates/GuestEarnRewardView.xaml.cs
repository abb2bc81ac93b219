/*
 * Code-behind for a content view whose whole layout is loaded from its XAML markup.
 */
using Microsoft.Maui.Controls;

namespace OBDATEC.Mobile.CX.Maui.Views.Order.Templates;

public partial class GuestEarnRewardView : ContentView
{
    public GuestEarnRewardView()
    {
        InitializeComponent();
    }
}
