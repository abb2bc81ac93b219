/*
 * Code-behind for a list cell whose layout comes from XAML.
 */
using Microsoft.Maui.Controls;

namespace OBDATEC.Mobile.CX.Maui.Views.More.Template;

public partial class AccountHistoryItemView : ViewCell
{
	public AccountHistoryItemView()
	{
		// Builds the cell's content from the paired XAML markup.
		InitializeComponent();
	}
}
