namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// First encrypts the number and CVV separately, Second together.
/// </summary>
public enum EncryptionMode
{
    First,
    Second
}
