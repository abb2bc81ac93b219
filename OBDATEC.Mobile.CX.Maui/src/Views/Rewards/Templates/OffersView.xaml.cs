namespace OBDATEC.Mobile.CX.Maui.Views.Rewards.Templates;

/// <summary>
/// One tab of RewardsView; its BindingContext is set by the page.
/// </summary>
public partial class OffersView : ContentView
{
    public OffersView()
    {
        InitializeComponent();
    }
}
