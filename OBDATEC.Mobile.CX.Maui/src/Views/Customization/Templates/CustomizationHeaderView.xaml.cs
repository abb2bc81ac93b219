/*
 * Code-behind for a list or table cell whose visual content is defined entirely in its XAML.
 */
#pragma warning disable CS0114
#pragma warning disable CS0108
namespace OBDATEC.Mobile.CX.Maui.Views.Customization.Templates ;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;


/// <summary>
/// Represents the CustomizationHeaderView component.
/// </summary>
public partial class CustomizationHeaderView : ViewCell
{
	public CustomizationHeaderView()
	{
		// Loads the XAML markup to build the cell's child views.
		InitializeComponent();
	}
}
