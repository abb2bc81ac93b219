/*
 * Builds a greeting string from a supplied time and a user name.
 */
using System;

namespace OBDATEC.Mobile.CX.Maui.Services.Account;

public interface IGreetingService
{
    string GetGreetingMessage(DateTime currentTime, string userName);
}
