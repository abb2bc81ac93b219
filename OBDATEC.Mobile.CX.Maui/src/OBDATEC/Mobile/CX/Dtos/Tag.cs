/*
 * A named tag with its UTC creation time.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class Tag
{
    public string Name { get; set; }
    public DateTime CreatedAtUtc { get; set; }
}
