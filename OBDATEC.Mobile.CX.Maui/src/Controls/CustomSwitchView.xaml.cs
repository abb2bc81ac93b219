/*
 * A toggle switch view whose thumb and filled track sit inside parentLayout and change when
 * IsToggled changes. ToggleCommandInternal flips IsToggled when the view is enabled, then runs
 * ToggledCommand. The IsToggled change callback runs ToggleSwitchAsync. Until this_Loaded runs,
 * changes snap the parts into place without animation, so a bound starting value shows at once.
 * Changing SwitchScaleFactor resizes the thumb, track and filled track.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace OBDATEC.Mobile.CX.Maui.Controls;

public partial class CustomSwitchView : ContentView
{
  /// <summary>
  /// Translation offset the thumb was last sent to; zero means it rests at its layout position.
  /// </summary>
  double currentRelativeThumbXposition = 0;

  public static readonly BindableProperty SwitchScaleFactorProperty =
    BindableProperty.Create(nameof(SwitchScaleFactor), typeof(double), typeof(CustomSwitchView),
      DeviceInfo.Platform == DevicePlatform.Android ? 1.2 : 1.0, BindingMode.OneWay, propertyChanged: OnScaleFactorChanged);

  public static readonly BindableProperty ToggledCommandProperty =
    BindableProperty.Create(nameof(ToggledCommand), typeof(ICommand), typeof(CustomSwitchView));

  public static readonly BindableProperty ToggledCommandParameterProperty =
    BindableProperty.Create(nameof(ToggledCommandParameter), typeof(object), typeof(CustomSwitchView));

  /// <summary>
  /// Two-way by default, so a flip made inside the view writes back to a bound source. The change
  /// callback runs for both inside and outside changes.
  /// </summary>
  public static readonly BindableProperty IsToggledProperty = BindableProperty.Create(
    nameof(IsToggled),
    typeof(bool),
    typeof(CustomSwitchView),
    propertyChanged: OnSwitchToggleChanged,
    defaultBindingMode: BindingMode.TwoWay);

  public double SwitchScaleFactor
  {
    get => (double)GetValue(SwitchScaleFactorProperty);
    set => SetValue(SwitchScaleFactorProperty, value);
  }

  public ICommand ToggledCommand
  {
    get => (ICommand)GetValue(ToggledCommandProperty);
    set => SetValue(ToggledCommandProperty, value);
  }

  public object ToggledCommandParameter
  {
    get => GetValue(ToggledCommandParameterProperty);
    set => SetValue(ToggledCommandParameterProperty, value);
  }

  public bool IsToggled
  {
    get => (bool)GetValue(IsToggledProperty);
    set => SetValue(IsToggledProperty, value);
  }

  public ICommand ToggleCommandInternal { get; protected set; }

  /// <summary>
  /// True until this_Loaded clears it; while true, ToggleSwitchAsync snaps instead of animating.
  /// </summary>
  bool isSettingInitialToggleState = true;

  bool ShouldAnimate => !isSettingInitialToggleState;

  public CustomSwitchView()
  {
    ToggleCommandInternal = new Command(OnSwitchToggled);

    InitializeComponent();

    ScaleViewComponents();
  }

  /// <summary>
  /// Setting IsToggled first starts the visual update through its change callback, so
  /// ToggledCommand sees the new value.
  /// </summary>
  private void OnSwitchToggled()
  {
    if (IsEnabled)
    {
      IsToggled = !IsToggled;

      ToggledCommand?.Execute(ToggledCommandParameter);
    }
  }

  private static void OnScaleFactorChanged(BindableObject bindable, object oldValue, object newValue) =>
    ((CustomSwitchView)bindable).ScaleViewComponents();

  private void ScaleViewComponents()
  {
    // Sizes scale from a base size, so a factor of 1.2 gives a thumb of 25.2 by 24 and a track of
    // 50.4 by 21.6.
    parentLayout.SetLayoutBounds(thumb, new Rect(0.0, 0.0, 21 * SwitchScaleFactor, 20 * SwitchScaleFactor));
    parentLayout.SetLayoutBounds(track, new Rect(0.0, 0.5, 42 * SwitchScaleFactor, 18 * SwitchScaleFactor));
    toggledTrack.HeightRequest = 17 * SwitchScaleFactor;
  }

  async Task ToggleSwitchAsync()
  {
    var trackBounds = parentLayout.GetLayoutBounds(track);
    var thumbBounds = parentLayout.GetLayoutBounds(thumb);

    if (!ShouldAnimate)
    {
      var positionX = IsToggled ? 1.0 : 0.0;
      parentLayout.SetLayoutBounds(thumb, new Rect(positionX, thumbBounds.Y, thumbBounds.Width, thumbBounds.Height));
      toggledTrack.WidthRequest = IsToggled ? trackBounds.Width : 1.0;
      return;
    }

    var newRelativeThumbXposition = 0.0;

    // An already moved thumb slides back to zero. Otherwise it slides by track width minus thumb
    // width: with a track of 42 and a thumb of 21, that is +21 when on and -21 when off.
    if (currentRelativeThumbXposition != 0)
    {
      newRelativeThumbXposition = 0;
    }
    else
    {
      newRelativeThumbXposition = IsToggled ? trackBounds.Width - thumbBounds.Width : -1 * (trackBounds.Width - thumbBounds.Width);
    }


    var width = IsToggled ? trackBounds.Width : 1.0;
    var animation = new Animation(x => toggledTrack.WidthRequest = x, toggledTrack.Width, width);
    // Grows or shrinks the filled track from its current width, with 16 ms steps over 62 ms.
    toggledTrack.Animate("ToggleTrack", animation, 16, 62);
    // Recorded before the slide starts, so a toggle made during the slide reads the offset the
    // thumb is heading for.
    currentRelativeThumbXposition = newRelativeThumbXposition;
    await thumb.TranslateTo(newRelativeThumbXposition, 0, 125);
  }

  /// <summary>
  /// async void because a bindable property change callback must return void.
  /// </summary>
  private static async void OnSwitchToggleChanged(BindableObject bindable, object oldValue, object newValue) =>
    await ((CustomSwitchView)bindable).ToggleSwitchAsync();

  private void this_Loaded(object sender, EventArgs e) =>
    isSettingInitialToggleState = false;
}
