/*
 * Constructs the page and loads its layout from the markup in the other part of this partial
 * class.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.More.ContactCustomerCare;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.More.ContactCustomerCare;

public partial class SelectYourRestaurantView : BaseContentPage
{
    public SelectYourRestaurantView()
    {
        // Named elements from the markup stay null until this call has run.
        this.InitializeComponent();
    }
}
