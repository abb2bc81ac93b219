namespace OBDATEC.Mobile.CX.Dtos;

public class ExpandedDeliveryAddressResponse : ExpandedDeliveryAddress
{
    public int Id { get; set; }
}
