namespace OBDATEC.Mobile.CX.Maui.Platforms.Android.Models
{
    /// <summary>
    /// Sample minimal payload sent with a push notification from Braze after an order is confirmed.
    /// This correspond to an order Id and a status.
    /// </summary>
    public class FirebaseCloudMessagingPayload
    {
        /// <summary>
        /// A long, so order ids outside the int range are kept.
        /// </summary>
        public long OrderId { get; set; }
        public string Status { get; set; }
        public string OfferCode { get; set; }
    }
}
