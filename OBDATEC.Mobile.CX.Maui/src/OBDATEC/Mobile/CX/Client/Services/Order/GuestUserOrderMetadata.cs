/*
 * Pairs an order's numeric id with its GUID string in one settable record.
 */
using Akavache;
using Newtonsoft.Json;

namespace OBDATEC.Mobile.CX.Client.Services.Order
{
    public class GuestUserOrderMetadata
    {
        public long OrderId { get; set; }
        public string OrderGuid { get; set; }
    }


}
