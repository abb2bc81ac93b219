/*
 * Gives the status bar height and changes its foreground color from a string.
 */
namespace OBDATEC.Mobile.CX.Maui.Services.Platform;

public interface IStatusBarService
{
    int Height { get; }

    void ChangeStatusBarColor(string foregroundColor);
}
