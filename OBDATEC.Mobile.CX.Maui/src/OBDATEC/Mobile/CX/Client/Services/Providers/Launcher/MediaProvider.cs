/*
 * Captures or picks one photo through the platform's shared MediaPicker and records the returned
 * file's name in Filename, which each call overwrites. The format list, size limit and support
 * flags are fixed values for callers to check.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;

namespace OBDATEC.Mobile.CX.Client.Services.Providers.Launcher
{
    /// <summary>
    /// Photos through the device's MediaPicker; accepted are jpg, jpeg, png and heic files up to
    /// 5 MB.
    /// </summary>
    public class MediaProvider : IMediaProvider
    {
        public List<string> ValidFormat { get; } = new() { "jpg", "jpeg", "png", "heic" };

        public double AllowdFileSize => 5;

        public bool IsCameraSupported => MediaPicker.Default.IsCaptureSupported;

        public bool IsPickPhotoSupported => true;

        public string Filename { get; private set; }

        public async Task<FileResult> TakePhotoAsync(string filename)
        {
            // filename only sets the picker's Title option; a null result clears Filename.
            var result = await MediaPicker.Default.CapturePhotoAsync(new MediaPickerOptions { Title = filename });
            Filename = result?.FileName;
            return result;
        }

        public async Task<FileResult> PickPhotoAsync()
        {
            var result = await MediaPicker.Default.PickPhotoAsync();
            Filename = result?.FileName;
            return result;
        }
    }
}
