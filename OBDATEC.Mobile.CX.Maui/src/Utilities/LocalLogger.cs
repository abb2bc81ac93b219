/*
 * Log ignores its message; calling it has no effect.
 */
namespace OBDATEC.Mobile.CX.Maui.Utilities
{
    public static class LocalLogger
    {
        public static void Log(string message)
        {
        }
    }
}
