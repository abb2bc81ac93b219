/*
 * Source kinds; MeetDM is the only value.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public enum SourceType
{
    MeetDM
}
