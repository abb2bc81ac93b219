using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.More.ContactCustomerCare
{
    /// <summary>
    /// The profile whose contact details prefill the share-contact form.
    /// </summary>
    public class ShareContactInformationRequest
    {
        public User ProfileData { get; set; }
    }
}
