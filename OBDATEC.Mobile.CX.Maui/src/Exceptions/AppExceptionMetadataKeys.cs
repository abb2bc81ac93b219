/*
 * Holds fixed metadata key strings for app exceptions. Each constant's value is its own member
 * name, produced by nameof, so renaming a member changes its key.
 */
namespace OBDATEC.Mobile.CX.Maui.Exceptions
{
    public static class AppExceptionMetadataKeys
    {
        public const string IPv4Address = nameof(IPv4Address);
        public const string IPv6Address = nameof(IPv6Address);
        public const string Token = nameof(Token);
        public const string Email = nameof(Email);
        public const string Password = nameof(Password);
    }
}
