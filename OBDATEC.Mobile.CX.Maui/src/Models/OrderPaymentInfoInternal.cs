/*
 * Extends OrderPaymentInfo with save and default flags and an untyped Metadata object.
 */
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.Models
{
    public class OrderPaymentInfoInternal : OrderPaymentInfo
    {
        public bool SavePayment { get; set; }
        public bool IsDefault { get; set; }

        public object Metadata { get; set; }
    }
}
