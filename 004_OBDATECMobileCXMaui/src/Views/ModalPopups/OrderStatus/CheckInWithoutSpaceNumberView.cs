using System.Runtime.CompilerServices;
using Android.Runtime;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Mopups.Pages;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.OrderStatus;

namespace OBDATEC.Mobile.CX.Maui.Views.ModalPopups.OrderStatus
{
	[XamlFilePath("Views/ModalPopups/OrderStatus/CheckInWithoutSpaceNumberView.xaml")]
	public partial class CheckInWithoutSpaceNumberView : PopupPage
	{
		public CheckInWithoutSpaceNumberView (CheckInWithoutSpaceNumberViewModel checkInWithoutSpaceNumberViewModel)
		{
			InitializeComponent();

			// Set after InitializeComponent so the controls built from the XAML exist and bind to
			// this view model.
			BindingContext = checkInWithoutSpaceNumberViewModel;
		}
	}
}
