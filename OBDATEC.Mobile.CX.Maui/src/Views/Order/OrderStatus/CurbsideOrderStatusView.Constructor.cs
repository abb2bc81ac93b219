/*
 * Builds the curbside order status page, logging a tracking event named after the page's type
 * before loading its compiled XAML layout.
 */
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.OrderStatus;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Order.OrderStatus;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class CurbsideOrderStatusView : BaseOrderStatusContentPage, IViewCallback
{
	public CurbsideOrderStatusView()
	{
		// GetType() gives the runtime type, so a derived page would log under its own full name
		// rather than this class's.
		DependencyService.Resolve<IAppcenterLogger>().TrackEvent(GetType().FullName);
		InitializeComponent();
	}
}
