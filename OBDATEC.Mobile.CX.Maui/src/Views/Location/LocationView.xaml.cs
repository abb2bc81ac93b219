/*
 * Page that binds to its injected view model and lets other code replace the title shown by
 * lblTitle.
 */
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Location;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Location
{
	public partial class LocationView : BaseContentPage, ITitleViewUpdate
	{
		public LocationView(LocationViewModel viewModel)
		{
			InitializeComponent();
			BindingContext = viewModel;
		}

		public void UpdatePageTitle(string title)
		{
			// lblTitle exists only after InitializeComponent has run in the constructor.
			lblTitle.Title = title;
		}
	}
}
