/*
 * Shows a list of ToggleOption items and keeps a single one selected. A selection goes through
 * OptionSelectedInternalCommand, which clears IsSelected on every option, marks the chosen one and
 * then passes it to the bound OptionSelectedCommand.
 */
using System.Windows.Input;
using OBDATEC.Mobile.CX.Maui.Models;

namespace OBDATEC.Mobile.CX.Maui.Controls;

public partial class ToggleView : ContentView
{
    public static readonly BindableProperty OptionsProperty = BindableProperty.Create(nameof(Options),
        typeof(List<ToggleOption>), typeof(ToggleView));

    public static readonly BindableProperty OptionSelectedCommandProperty = BindableProperty.Create(
        nameof(OptionSelectedCommand), typeof(ICommand), typeof(ToggleView));
    
    public static readonly BindableProperty IsSmallModeProperty = BindableProperty.Create(nameof(IsSmallMode),
        typeof(bool), typeof(ToggleView));

    public List<ToggleOption> Options
    {
        get => (List<ToggleOption>)GetValue(OptionsProperty);
        set => SetValue(OptionsProperty, value);
    }

    public ICommand OptionSelectedCommand
    {
        get => (ICommand)GetValue(OptionSelectedCommandProperty);
        set => SetValue(OptionSelectedCommandProperty, value);
    }

    public bool IsSmallMode
    {
        get => (bool)GetValue(IsSmallModeProperty);
        set => SetValue(IsSmallModeProperty, value);
    }

    public ICommand OptionSelectedInternalCommand { get; protected set; }

    public ToggleView()
    {
        InitializeComponent();
        // The command takes the tapped ToggleOption as its parameter.
        OptionSelectedInternalCommand = new Command<ToggleOption>(OnOptionSelectedInternal);
    }

    void OnOptionSelectedInternal(ToggleOption selectedOption)
    {
        // Choosing the option that is already selected returns early, so OptionSelectedCommand is
        // not run again. When nothing is selected yet, FirstOrDefault gives null and the new
        // choice goes ahead.
        if (Options.FirstOrDefault(x => x.IsSelected) == selectedOption) return;
        
        // Clearing every flag before setting one leaves exactly one option selected.
        Options.ForEach(x => { x.IsSelected = false; });
        selectedOption.IsSelected = true;
        // With no outer command bound, only the local selection changes.
        OptionSelectedCommand?.Execute(selectedOption);
    }
}
