/*
 * Code-behind for a MAUI ContentView whose whole layout comes from its paired XAML.
 */
using OBDATEC.Mobile.CX.Maui.Resources;

namespace OBDATEC.Mobile.CX.Maui.Views.Rewards.Templates;

public partial class RewardsPointsCardView : ContentView
{
	public RewardsPointsCardView()
	{
		// Builds the XAML-defined elements; named fields stay null until this call runs.
		InitializeComponent();
	}
}
