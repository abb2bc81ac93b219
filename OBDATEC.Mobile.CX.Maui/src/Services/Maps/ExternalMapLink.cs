/*
 * Holds one map app target: its display name, URL format, and the scheme and package to check.
 */
namespace OBDATEC.Mobile.CX.Maui.Services.Maps
{
    public class ExternalMapLink
    {
        public string Name { get; set; }
        public string Url { get; set; }
        public string Scheme { get; set; }
        public string PackageName { get; set; }
    }
}
