/*
 * A drive-thru lane's identifier and an image URL for it.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class DriveThruLaneInfo
{
    public string LaneIdentifier { get; set; }
    public string ImageUrl { get; set; }
}
