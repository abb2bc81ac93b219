/*
 * A location price entry that holds only its UTC effective time.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class LocationEntityPrice
{
    public DateTime EffectiveUtc { get; set; }
}
