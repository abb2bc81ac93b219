/*
 * Declares photo capture and picking, both yielding a MAUI FileResult. Properties report valid
 * formats, a file size limit as a double, and whether the camera and picker are supported. Only
 * TakePhotoAsync takes a filename.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Maui.Storage;

namespace OBDATEC.Mobile.CX.Client.Services.Providers.Launcher
{
    public interface IMediaProvider
    {
        List<string> ValidFormat { get; }
        double AllowdFileSize { get; }
        bool IsCameraSupported { get; }
        bool IsPickPhotoSupported { get; }
        string Filename { get; }

        Task<FileResult> TakePhotoAsync(string filename);
        Task<FileResult> PickPhotoAsync();
    }
}
