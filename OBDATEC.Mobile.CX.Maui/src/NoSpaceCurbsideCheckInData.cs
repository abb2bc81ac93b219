/*
 * Pairs a user's order info with its check-in options in one object.
 */
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui;

public class NoSpaceCurbsideCheckInData
{
    public UserOrderInfo OrderInfo { get; set; }
    public OrderCheckInOption OrderCheckInOptions { get; set; }
}
