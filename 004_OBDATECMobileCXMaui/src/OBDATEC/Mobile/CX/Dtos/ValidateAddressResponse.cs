namespace OBDATEC.Mobile.CX.Dtos;

public class ValidateAddressResponse
{
    public bool? InputAddress { get; set; }
    public ExpandedDeliveryAddressResponse StandardizedAddress { get; set; }
}
