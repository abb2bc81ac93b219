using System;
using OBDATEC.Mobile.CX.Maui.Resources;

namespace OBDATEC.Mobile.CX.Maui.Services.Account;

/// <summary>
/// "Good morning/afternoon/evening" by the hour (before 12, before 17, after), with the user's name
/// when there is one.
/// </summary>
public class GreetingService : IGreetingService
{
    public string GetGreetingMessage(DateTime currentTime, string userName)
    {
        var period = currentTime.Hour < 12 ? AppStrings.MorningTitle
            : currentTime.Hour < 17 ? AppStrings.AfternoonTitle
            : AppStrings.EveningTitle;

        var greeting = $"{AppStrings.GoodTitle} {period}";
        return string.IsNullOrWhiteSpace(userName) ? greeting : $"{greeting}, {userName}";
    }
}
