/*
 * Holds an image's path, file name, directory and the IsPickFormPhotoGallary flag, with no
 * behaviour.
 */
namespace OBDATEC.Mobile.CX.Maui.Models
{
    public class ImageInfo
    {
        public string Path { get; set; }
        public string Filename { get; set; }
        public string DirectoryPath { get; set; }

        public bool IsPickFormPhotoGallary { get; set; }
    }
}
