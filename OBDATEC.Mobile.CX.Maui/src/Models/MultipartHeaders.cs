/*
 * Holds constant header names and values for multipart form uploads, plus static Filename and
 * ContentType values shared by the whole process. A value set on either is seen by every caller
 * until Clear resets both to empty strings.
 */
namespace OBDATEC.Mobile.CX.Maui.Models
{
    public static class MultipartHeaders
    {
        public const string BOUNDARY_NAME = "------WBBoundary--";

        public const string CONTENT_DISPOSITION = "Content-Disposition";
        public const string DISPOSITION_FILE_NAME = "file";
        public const string DISPOSITION_DATA_NAME = "data";
        public const string DISPOSITION_TYPE = "form-data";
        public const string DISPOSITION_STRING_TYPE = "form-data; name=data";

        public static string Filename { get; set; }

        public const string JSON_CONTENT_TYPE = "application/json";

        public static string ContentType { get; set; }

        public static void Clear()
        {
            Filename = string.Empty;
            ContentType = string.Empty;
        }
    }
}
