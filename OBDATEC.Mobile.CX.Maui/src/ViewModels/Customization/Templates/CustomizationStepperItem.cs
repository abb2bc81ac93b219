using OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Core;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Templates;

/// <summary>
/// What a stepper's plus or minus sends: the item it belongs to and the modifier it changes.
/// </summary>
public class CustomizationStepperItem
{
    public CustomizeItemViewModel CustomizeItemViewModel { get; set; }

    public ModifierViewModel SelectedModifier { get; set; }
}
