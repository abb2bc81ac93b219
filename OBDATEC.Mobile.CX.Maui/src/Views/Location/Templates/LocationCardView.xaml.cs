/*
 * Reusable location card that passes card and subtitle taps to commands its parent supplies
 * through bindable properties. The command properties default to null, the closed-unit flag to
 * false and the button text to "Order now", all bound one-way. The two private relay methods first
 * mark or filter the tapped card's view model, then hand that same instance to the parent's
 * command when one is set.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.ViewModels.Location;

namespace OBDATEC.Mobile.CX.Maui.Views.Location.Templates;

public partial class LocationCardView : ContentView
{
    #region public parameters

    /// <summary>
    /// The static registration holds the value for each card instance, and the wrapper below reads
    /// and writes it through GetValue and SetValue. With nothing bound, the getter returns null.
    /// </summary>
    public static readonly BindableProperty CardSelectedCommandProperty =
      BindableProperty.Create(nameof(CardSelectedCommand), typeof(ICommand), typeof(LocationCardView), null,
          BindingMode.OneWay);

    public ICommand CardSelectedCommand
    {
        get => (ICommand)GetValue(CardSelectedCommandProperty);
        set => SetValue(CardSelectedCommandProperty, value);
    }

    public static readonly BindableProperty OrderNowButtonCommandProperty =
      BindableProperty.Create(nameof(OrderNowButtonCommand), typeof(ICommand), typeof(LocationCardView), null,
          BindingMode.OneWay);

    public ICommand OrderNowButtonCommand
    {
        get => (ICommand)GetValue(OrderNowButtonCommandProperty);
        set => SetValue(OrderNowButtonCommandProperty, value);
    }

    public static readonly BindableProperty FavoriteIconTappedCommandProperty =
    BindableProperty.Create(nameof(FavoriteIconTappedCommand), typeof(ICommand), typeof(LocationCardView), null,
        BindingMode.OneWay);

    public ICommand FavoriteIconTappedCommand
    {
        get => (ICommand)GetValue(FavoriteIconTappedCommandProperty);
        set => SetValue(FavoriteIconTappedCommandProperty, value);
    }

    public static readonly BindableProperty SubtitleTapCommandProperty =
        BindableProperty.Create(nameof(SubtitleTapCommand), typeof(ICommand), typeof(LocationCardView), null,
            BindingMode.OneWay);

    public ICommand SubtitleTapCommand
    {
        get => (ICommand)GetValue(SubtitleTapCommandProperty);
        set => SetValue(SubtitleTapCommandProperty, value);
    }

    public static readonly BindableProperty CanSelectClosedUnitProperty =
    BindableProperty.Create(nameof(CanSelectClosedUnit), typeof(bool), typeof(LocationCardView), false,
        BindingMode.OneWay);

    public bool CanSelectClosedUnit
    {
        get => (bool)GetValue(CanSelectClosedUnitProperty);
        set => SetValue(CanSelectClosedUnitProperty, value);
    }

    /// <summary>
    /// Until a binding or setter supplies text, "Order now" is shown. Binding a null string
    /// replaces that default with null.
    /// </summary>
    public static readonly BindableProperty CTAButtonTextProperty =
       BindableProperty.Create(nameof(CTAButtonText), typeof(string), typeof(LocationCardView), "Order now",
           BindingMode.OneWay);

    public string CTAButtonText
    {
        get => (string)GetValue(CTAButtonTextProperty);
        set => SetValue(CTAButtonTextProperty, value);
    }

    #endregion

    public LocationCardView()
    {
        InitializeComponent();
    }

    #region Commands

    /// <summary>
    /// The toolkit generates a CardSelectedInternalCommand property that wraps this method and
    /// takes the card view model as its parameter.
    /// </summary>
    [RelayCommand]
    private void CardSelectedInternal(BaseLocationCardViewModel viewModel)
    {
        // The flag is set before forwarding, so the parent's command sees the card already
        // selected. It is set even when no CardSelectedCommand is bound, and a null parameter
        // throws here.
        viewModel.IsSelected = true;
        CardSelectedCommand?.Execute(viewModel);
    }

    [RelayCommand]
    private void SubtitleTapInternal(BaseLocationCardViewModel viewModel)
    {
        // Taps on a subtitle that is not clickable are dropped, so the parent command never runs
        // for those cards.
        if (viewModel.IsSubtitleClickable)
        {
            SubtitleTapCommand?.Execute(viewModel);
        }
    }

    #endregion
}
