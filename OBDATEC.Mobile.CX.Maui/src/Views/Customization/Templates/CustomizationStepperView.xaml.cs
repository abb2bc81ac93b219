/*
 * A MAUI stepper control that moves a selected position through a bound list of modifier view
 * models, shows the current entry's DisplayText in a label, and turns minus and plus image buttons
 * on or off. Property-changed callbacks for the list, the cell-selected flag, the disabled flag,
 * the selected index and the upper limit all lead into shared helpers. SelectedAndUnselectedState
 * picks a starting index or the "none" look, UpdateSelectedValueText refreshes the label, and the
 * two Update*ButtonState methods recompute button images and input. Button taps move SelectedIndex
 * by one within the list bounds and MaxIndex, then execute IncreaseCommand or DecreaseCommand with
 * one reused CustomizationStepperItem.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Templates;

namespace OBDATEC.Mobile.CX.Maui.Views.Customization.Templates;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class CustomizationStepperView : ContentView
{
    public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource),
                typeof(IList<ViewModels.Customization.Core.ModifierViewModel>), typeof(CustomizationStepperView),
                defaultValue: null, BindingMode.OneWay, propertyChanged: OnItemsSourceChanged);

    public static readonly BindableProperty CustomizeItemProperty =
            BindableProperty.Create(nameof(CustomizeItem), typeof(CustomizeItemViewModel),
                typeof(CustomizationStepperView), defaultValue: null, BindingMode.OneWay);

    public static readonly BindableProperty IsCellSelectedProperty =
            BindableProperty.Create(nameof(IsCellSelected), typeof(bool?), typeof(CustomizationStepperView),
                defaultValue: null, BindingMode.OneWay, propertyChanged: OnIsCellSelectedChanged);

    /// <summary>
    /// Optional upper limit for SelectedIndex; when it drops to or below the current index,
    /// OnMaxIndexChanged pulls the index down to it.
    /// </summary>
    public static readonly BindableProperty MaxIndexProperty =
        BindableProperty.Create(nameof(MaxIndex), typeof(int?), typeof(CustomizationStepperView),
            defaultBindingMode: BindingMode.TwoWay, propertyChanged: OnMaxIndexChanged);

    /// <summary>
    /// Two-way, so index moves made by the buttons or by clamping flow back to the bound source.
    /// </summary>
    public static readonly BindableProperty SelectedIndexProperty =
        BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(CustomizationStepperView), 0,
            BindingMode.TwoWay, propertyChanged: OnSelectedIndexChanged);

    public static readonly BindableProperty IsDisabledProperty =
        BindableProperty.Create(nameof(IsDisabled), typeof(bool?), typeof(CustomizationStepperView), false, defaultBindingMode: BindingMode.OneWay, propertyChanged: OnIsDisabledChanged);

    public static readonly BindableProperty IncreaseCommandProperty =
        BindableProperty.Create(nameof(IncreaseCommand), typeof(ICommand), typeof(CustomizationStepperView));

    public static readonly BindableProperty DecreaseCommandProperty =
        BindableProperty.Create(nameof(DecreaseCommand), typeof(ICommand), typeof(CustomizationStepperView));

    private const string DisabledMinusImage = "ic_minus_disable_stepper.png";
    private const string MinusImage = "ic_minus_stepper.png";
    private const string DisabledPlusImage = "ic_plus_disable_stepper.png";
    private const string PlusImage = "ic_plus_stepper.png";
    /// <summary>
    /// A single instance is reused for every command call, and its two properties are overwritten
    /// each time, so a receiver that keeps the reference will see later values.
    /// </summary>
    private readonly CustomizationStepperItem customizationStepperItem;

    public CustomizationStepperView()
    {
        InitializeComponent();
        customizationStepperItem = new CustomizationStepperItem();
    }

    public IList<ViewModels.Customization.Core.ModifierViewModel> ItemsSource
    {
        get => (IList<ViewModels.Customization.Core.ModifierViewModel>)GetValue(ItemsSourceProperty);
        set => SetValue(ItemsSourceProperty, value);
    }

    public CustomizeItemViewModel CustomizeItem
    {
        get => (CustomizeItemViewModel)GetValue(CustomizeItemProperty);
        set => SetValue(CustomizeItemProperty, value);
    }

    public bool? IsCellSelected
    {
        get => (bool?)GetValue(IsCellSelectedProperty);
        set => SetValue(IsCellSelectedProperty, value);
    }

    public int? MaxIndex
    {
        get => (int?)GetValue(MaxIndexProperty);
        set => SetValue(MaxIndexProperty, value);
    }

    public int SelectedIndex
    {
        get => (int)GetValue(SelectedIndexProperty);
        set => SetValue(SelectedIndexProperty, value);
    }

    public bool IsDisabled
    {
        get => (bool)GetValue(IsDisabledProperty);
        set => SetValue(IsDisabledProperty, value);
    }

    public ICommand IncreaseCommand
    {
        get => (ICommand)GetValue(IncreaseCommandProperty);
        set => SetValue(IncreaseCommandProperty, value);
    }

    public ICommand DecreaseCommand
    {
        get => (ICommand)GetValue(DecreaseCommandProperty);
        set => SetValue(DecreaseCommandProperty, value);
    }

    private static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var control = (CustomizationStepperView)bindable;
        // A null CustomizeItem counts as unselected, so a new list without an item shows the
        // "none" state.
        control.SelectedAndUnselectedState(control.CustomizeItem?.IsSelected ?? false);
    }


    private static void OnIsCellSelectedChanged(BindableObject bindable, object oldValue, object newValue)
    {
        // The new IsCellSelected value is not read; the change only triggers a refresh driven by
        // CustomizeItem.IsSelected.
        var control = (CustomizationStepperView)bindable;
        control.SelectedAndUnselectedState(control.CustomizeItem?.IsSelected ?? false);
    }

    private static void OnIsDisabledChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var control = (CustomizationStepperView)bindable;
        var isDisabled = (bool)newValue;
        // Enabled means selected here. The button updates that follow run last, so when IsDisabled
        // is true they turn both buttons off, whatever images the unselected branch set.
        control.SelectedAndUnselectedState(!isDisabled);
        control.UpdateMinusButtonState();
        control.UpdatePlusButtonState();
    }

    private static void OnSelectedIndexChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var control = (CustomizationStepperView)bindable;
        control.UpdateSelectedValueText();
        control.UpdateMinusButtonState();
        control.UpdatePlusButtonState();
    }
    
    /// <summary>
    /// Clamping example: SelectedIndex 4 and a new MaxIndex of 2 set SelectedIndex to 2.
    /// </summary>
    private static void OnMaxIndexChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var control = (CustomizationStepperView)bindable;
        if (control.MaxIndex != null && control.SelectedIndex >= control.MaxIndex)
        {
            // When SelectedIndex already equals MaxIndex, this assignment changes nothing and
            // OnSelectedIndexChanged does not fire, so the label and buttons are refreshed
            // explicitly below.
            control.SelectedIndex = control.MaxIndex.Value;
            control.UpdateSelectedValueText();
            control.UpdateMinusButtonState();
            control.UpdatePlusButtonState();
        }
        else
        {
            // Only plus depends on MaxIndex; the minus state depends only on SelectedIndex and
            // IsDisabled, which are unchanged here.
            control.UpdatePlusButtonState();
        }
    }

    private void btnMinus_Clicked(object sender, EventArgs e)
    {
        // A false or null selection passes null, and SendDecreaseCommand returns at once on null,
        // so the tap executes no command.
        if (CustomizeItem?.IsSelected != true)
        {
            SendDecreaseCommand(null);
            return;
        }
        if (SelectedIndex <= 0) return;

        // The button stays off during the update; the finally block recomputes both states from
        // the new index, even if something throws.
        btnMinus.IsEnabled = false;
        try
        {
            SelectedIndex -= 1;
            var modifierViewModel = UpdateSelectedValueText();
            // If the new index has no list entry, UpdateSelectedValueText returns null and no
            // command is executed.
            SendDecreaseCommand(modifierViewModel);
        }
        finally
        {
            UpdatePlusButtonState();
            UpdateMinusButtonState();
        }
    }
    
    private void SendDecreaseCommand(ViewModels.Customization.Core.ModifierViewModel selectedModifier)
    {
        if (selectedModifier == null) return;
        customizationStepperItem.CustomizeItemViewModel = CustomizeItem;
        customizationStepperItem.SelectedModifier = selectedModifier;
        DecreaseCommand?.Execute(customizationStepperItem);
    }
    
    private void SendIncreaseCommand(ViewModels.Customization.Core.ModifierViewModel selectedModifier)
    {
        if (selectedModifier == null) return;
        customizationStepperItem.CustomizeItemViewModel = CustomizeItem;
        customizationStepperItem.SelectedModifier = selectedModifier;
        IncreaseCommand?.Execute(customizationStepperItem);
    }

    private void btnPlus_Clicked(object sender, EventArgs e)
    {
        // Unlike the minus handler, only an explicit false stops here; a null CustomizeItem goes
        // on to step the index.
        if (CustomizeItem?.IsSelected == false)
        {
            SendIncreaseCommand(null);
            return;
        }
        var newIndex = SelectedIndex + 1;
        // Bounds example: with 3 items and SelectedIndex 2, newIndex 3 is not below the count, so
        // nothing happens.
        if (newIndex >= ItemsSource.Count()) return;
        // With MaxIndex 1 and SelectedIndex 1, newIndex 2 exceeds the limit and the tap is
        // ignored.
        if (MaxIndex.HasValue && newIndex > MaxIndex.Value) return;

        btnPlus.IsEnabled = false;
        try
        {
            SelectedIndex += 1;
            var modifierViewModel = UpdateSelectedValueText();
            SendIncreaseCommand(modifierViewModel);
        }
        finally
        {

            UpdateMinusButtonState();
            UpdatePlusButtonState();
 
        }
    }

    /// <summary>
    /// Returns the modifier at SelectedIndex after showing its text, or null for an out-of-range
    /// index or any exception, such as from a null list. A null result stops the Send*Command
    /// methods from executing.
    /// </summary>
    private ViewModels.Customization.Core.ModifierViewModel UpdateSelectedValueText()
    {
        try
        {
            var index = SelectedIndex;
            if (index < 0 || index >= ItemsSource.Count)
            {
                return  null;
            }
            var modifierViewModel = ItemsSource[index];
            lblSelectedValue.Text = modifierViewModel.DisplayText;
            return modifierViewModel;
        }
        catch (Exception)
        {
            return null;
        }
    }

    private void SelectedAndUnselectedState(bool isSelected)
    {
        // Unselected state: the label shows the none text, and the buttons only hint at a
        // direction; neither one takes input.
        if (!isSelected)
        {
            if (ItemsSource?.Any() ?? false)
            {
                var index = ItemsSource?.FindIndex(x => x.IsDefaultSelected) ?? -1;
                // If the default entry is the last item, only stepping down makes sense, so minus
                // shows its active image. InputTransparent still stops it from receiving taps.
                if (index != -1 && index == ItemsSource.Count - 1) //When default index is last disabled the plus image.
                {
                    btnPlus.Source = DisabledPlusImage;
                    btnPlus.IsEnabled = false;
                    btnPlus.InputTransparent = true;

                    btnMinus.Source = MinusImage;
                    btnMinus.IsEnabled = true;
                    btnMinus.InputTransparent = true;
                }
                else
                {
                    btnMinus.Source = DisabledMinusImage;
                    btnMinus.IsEnabled = false;
                    btnMinus.InputTransparent = true;

                    // Plus shows its active image to hint that stepping up is possible, but it is
                    // turned off and input-transparent until the item is selected.
                    btnPlus.Source = PlusImage;
                    btnPlus.IsEnabled = false;
                    btnPlus.InputTransparent = true;

                }
            }
            else
            {
                // With a null or empty list only minus is reset; the plus button keeps whatever
                // state it had.
                btnMinus.Source = DisabledMinusImage;
                btnMinus.IsEnabled = false;
            }

            lblSelectedValue.Text = AppStrings.NoneText;
            return;
        }

        try
        {
            if (ItemsSource == null || !ItemsSource.Any())
            {
                return;
            }
            // isSelected is true here, so this finds the first entry marked IsSelected. A negative
            // result means no entry is marked, and the label is left unchanged. The assignment
            // also fires OnSelectedIndexChanged, so the refreshes here and in the finally block
            // run again.
            SelectedIndex = ItemsSource.FindIndex(x => x.IsSelected == isSelected);
            if (SelectedIndex < 0)
            {
                return;
            }
            UpdateSelectedValueText();
        }
        finally
        {
            // Runs on every selected path, including the early returns, so the button states
            // always match the final SelectedIndex.
            UpdatePlusButtonState();
            UpdateMinusButtonState();
        }
    }

    private void UpdateMinusButtonState()
    {
        // Same as IsDisabled || SelectedIndex <= 0: minus is off while disabled or at the first
        // entry, including a negative index.
        var isDecreaseDisabled = IsDisabled ? IsDisabled : SelectedIndex <= 0;
        btnMinus.Source = isDecreaseDisabled ? DisabledMinusImage : MinusImage;
        btnMinus.IsEnabled = !isDecreaseDisabled;
        btnMinus.InputTransparent = isDecreaseDisabled;
    }

    private void UpdatePlusButtonState()
    {
        // Same as IsDisabled || at the last entry || at or beyond MaxIndex. Example: 4 items and
        // SelectedIndex 3 turn plus off, as do MaxIndex 2 and SelectedIndex 2. With a null list
        // the count comparison is null and counts as false.
        var shouldDisablePlus = IsDisabled ? IsDisabled : SelectedIndex == ItemsSource?.Count() - 1 || (MaxIndex.HasValue && MaxIndex.Value <= SelectedIndex);
        btnPlus.Source = shouldDisablePlus ? DisabledPlusImage : PlusImage;
        btnPlus.IsEnabled = !shouldDisablePlus;
        btnPlus.InputTransparent = shouldDisablePlus;
    }
}
