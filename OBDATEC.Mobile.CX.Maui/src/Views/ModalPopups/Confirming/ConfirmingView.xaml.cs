/*
 * Shows a confirmation page, built in code, with a centered heading above an animated image.
 */
using OBDATEC.Mobile.CX.Maui.Views.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.Confirming;

namespace OBDATEC.Mobile.CX.Maui.Views.ModalPopups.Confirming;

public partial class ConfirmingView : BaseContentPage
{
    public ConfirmingView(ConfirmingViewModel viewModel)
	{
		InitializeComponent();
		// BuildUI runs after InitializeComponent, and its assignment to base.Content replaces any
		// content set before it.
		BuildUI();
        BindingContext = viewModel;
	}

    private void BuildUI()
    {
        Grid grid = new Grid 
        {
			RowDefinitions =
			{
				new RowDefinition{ Height = GridLength.Star}
			}
		};
        // The inner grid splits the page into two equal star rows, but the stack sets no row, so
        // it sits in row 0, the top half.
        grid.Add(new Grid 
        {
			RowDefinitions =
			{
				new RowDefinition{ Height = GridLength.Star},
                new RowDefinition{ Height = GridLength.Star},
			},
			Children = 
            {
                new VerticalStackLayout {
                    VerticalOptions  = LayoutOptions.Center,
                    Children = {
                        new Label {
                            Text = "We Are Confirming Your Order",
                            Style = (Style)Application.Current.Resources["H1-V2"],
                            HorizontalTextAlignment = TextAlignment.Center,
                            TextColor = (Color)Application.Current.Resources["BrownBeefColor"]
                        },
                        new Image {
                            IsAnimationPlaying = true,
                            Source = "flying_w.gif",
                            HeightRequest = 75,
                            WidthRequest = 75,
                            HorizontalOptions = LayoutOptions.Center,
                            Margin = new Thickness(0, 24, 0, 0)
                        }
                    }
                }}
        });
        
        base.Content = grid;
    }
}
