/*
 * Topics numbered 0 to 2, with Problem as the zero default.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum TestYourTopicEnum
{
    Problem = 0,
    Suggestion = 1,
    Compliment = 2
}
