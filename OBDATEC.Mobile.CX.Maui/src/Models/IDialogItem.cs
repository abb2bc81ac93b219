namespace OBDATEC.Mobile.CX.Maui.Models;

/// <summary>
/// An item a dialog shows: a button or a text box.
/// </summary>
public interface IDialogItem
{
}
