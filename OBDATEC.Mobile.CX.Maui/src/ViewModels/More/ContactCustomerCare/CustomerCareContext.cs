/*
 * Bundles the data of one customer care contact: the care record, a location and the thank-you
 * feedback, all settable, and all left at their defaults by the empty constructor.
 */
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Models;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.More.ContactCustomerCare
{
    using Location = OBDATEC.Mobile.CX.Dtos.Location;

    public class CustomerCareContext
    {
        public CustomerCareContext()
        {
        }

        public CustomerCare CustomerCare { get; set; }

        public Location Location { get; set; }

        public ThankYouFeeback ThankYouFeeback { get; set; }
    }
}
