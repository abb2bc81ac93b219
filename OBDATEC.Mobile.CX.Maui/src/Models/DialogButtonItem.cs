using CommunityToolkit.Mvvm.ComponentModel;

namespace OBDATEC.Mobile.CX.Maui.Models;

/// <summary>
/// A dialog button; the dialog hands back the one tapped, with the text boxes' values keyed by
/// their labels. ButtonStyle defaults to Primary.
/// </summary>
public partial class DialogButtonItem : ObservableObject, IDialogItem
{
    [ObservableProperty] private bool isDisabled;

    public string Title { get; set; }

    public ButtonStyle ButtonStyle { get; set; }

    public bool IsPrimary => ButtonStyle == ButtonStyle.Primary;

    public bool IsSecondary => ButtonStyle == ButtonStyle.Secondary;

    public bool IsCancel { get; set; }

    public bool IsAutoDismiss { get; set; }

    public bool IsDefault { get; set; }

    public object Value { get; set; }

    public Action ButtonAction { get; set; }

    public Dictionary<string, string> TextBoxItemValues { get; set; }
}
