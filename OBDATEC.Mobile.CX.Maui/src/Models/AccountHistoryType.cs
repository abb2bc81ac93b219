/*
 * Two history kinds, where Offer is zero and so the default value.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum AccountHistoryType
{
    Offer = 0,
    Rewards = 1
}
