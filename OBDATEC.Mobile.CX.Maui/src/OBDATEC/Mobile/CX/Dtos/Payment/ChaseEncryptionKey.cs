namespace OBDATEC.Mobile.CX.Dtos.Payment;

/// <summary>
/// The key the Chase encryption script was loaded with; the names are the script's own.
/// </summary>
public class ChaseEncryptionKey
{
    public string key_id { get; set; }
    public string phase { get; set; }
}
