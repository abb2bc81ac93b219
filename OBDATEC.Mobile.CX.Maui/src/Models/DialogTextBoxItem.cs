using System.Windows.Input;
using OBDATEC.Mobile.CX.Maui.Validations;

namespace OBDATEC.Mobile.CX.Maui.Models;

/// <summary>
/// A dialog text box: its text is a ValidatableObject holding the value and the rules.
/// Each change of the text runs ValidateValueAction with the new value.
/// </summary>
public class DialogTextBoxItem : IDialogItem
{
    public DialogTextBoxItem()
    {
        TextChangedCommand = new Command(() => ValidateValueAction?.Invoke(Text.Value));
    }

    public ValidatableObject<string> Text { get; } = new();

    public string LabelText { get; set; }

    public Keyboard Keyboard { get; set; } = Keyboard.Default;

    public int MaxLength { get; set; } = int.MaxValue;

    public bool IsFocus { get; set; }

    public bool IsReadOnly { get; set; }

    public string Value
    {
        get => Text.Value;
        set => Text.Value = value;
    }

    public List<IValidationRule<string>> Validations
    {
        get => Text.Validations;
        set => Text.Validations = value;
    }

    public bool HasValidation => Validations?.Any() == true;

    public Action<string> ValidateValueAction { get; set; }

    public ICommand TextChangedCommand { get; }
}
