/*
 * SDK status values where Unknown is the zero default and has no serialized name, while the other
 * two carry EnumMember strings.
 */
using System.Runtime.Serialization;

namespace OBDATEC.Mobile.CX.Maui.Models.OneTrust;

public enum SdkStatus
{
    Unknown,

    [EnumMember(Value = "active")]
    Active,

    [EnumMember(Value = "inactive")] 
    Inactive
}
