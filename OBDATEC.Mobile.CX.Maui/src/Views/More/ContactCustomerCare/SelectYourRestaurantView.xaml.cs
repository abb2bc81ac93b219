/*
 * Builds the page's XAML-defined layout, then uses the view model passed into the constructor as
 * the data source for its bindings.
 */
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.More.ContactCustomerCare;

public partial class SelectYourRestaurantView : BaseContentPage
{	
	public SelectYourRestaurantView(ViewModels.More.ContactCustomerCare.SelectYourRestaurantViewModel SelectYourRestaurantViewModel)
	{
		InitializeComponent();
		// Child elements created from the XAML take this view model as their binding context
		// unless they set their own.
		BindingContext = SelectYourRestaurantViewModel;
	}
}
