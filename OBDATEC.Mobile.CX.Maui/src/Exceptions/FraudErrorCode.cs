/*
 * Error categories numbered 0 to 5, where SystemError, not Unknown, is the zero default.
 */
namespace OBDATEC.Mobile.CX.Maui.Exceptions;

public enum FraudErrorCode
{
    SystemError = 0,
    Timeout = 1,
    BadParameter = 2,
    NoNetwork = 3,
    ResponseValidation = 4,
    Unknown = 5
}
