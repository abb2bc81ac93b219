/*
 * Drive-thru operating modes; Disabled is 0, the default value.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public enum DriveThruMode
{
    Disabled,
    On,
    DigitalOnly,
    ExpressLane,
    Endless,
    Timer,
    UamDriveThru
}
