/*
 * Shows a popup whose content is a centered 75-by-75 animated GIF, raised above the middle by a
 * 150-unit bottom margin on its stack and built in code after InitializeComponent. The image is
 * kept in a field so that hiding the popup can switch its animation off and back on.
 */
using Mopups.Pages;

namespace OBDATEC.Mobile.CX.Maui.Controls;

public partial class CustomActivityIndicatorView : PopupPage
{
	private View animationView;
    public CustomActivityIndicatorView()
	{
		InitializeComponent();
		BuildUI();
	}

    private void BuildUI()
	{
        animationView = new Microsoft.Maui.Controls.Image
        {
            Source = "flying_w_white.gif",
            HeightRequest = 75,
            WidthRequest = 75,
            HorizontalOptions = LayoutOptions.Center,
            Margin = new Thickness(0, 24, 0, 0),
            IsAnimationPlaying = true
        };

        var verticalStackLayout = new VerticalStackLayout
        {
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center,
            Margin = new Thickness(0, 0, 0, 150),
            Children = { animationView }
        };

        Content = new Grid
        {
            Children = { verticalStackLayout }
        };
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
    }

    protected override async void OnDisappearing()
    {
        base.OnDisappearing();

        // Restart the animation so it plays again the next time the popup is shown
        if (animationView is Microsoft.Maui.Controls.Image lottieView)
        {
            lottieView.IsAnimationPlaying = false;
            // Because the handler is async void, the caller does not wait: the popup finishes
            // disappearing and the animation is switched back on about 100 ms later.
            await Task.Delay(100);
            lottieView.IsAnimationPlaying = true;
        }
    }
}
