namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// A card number and CVV as the Chase encryption script returns them, with the key they were
/// encrypted with.
/// </summary>
public class EncryptedCardData
{
    public string EncryptedCardNumber { get; set; }
    public string EncryptedCVV { get; set; }
    public string IntegrityCheckValue { get; set; }
    public string KeyId { get; set; }
    public string Phase { get; set; }
    public EncryptionMode Mode { get; set; }
    public string Format { get; set; }
}
