namespace OBDATEC.Mobile.CX.Dtos.Payment.Paze;

/// <summary>
/// A shipping address as Paze takes it.
/// </summary>
public class Address
{
    public string Name { get; set; }
    public string Line1 { get; set; }
    public string Line2 { get; set; }
    public string City { get; set; }
    public string State { get; set; }
    public string Zip { get; set; }
}
