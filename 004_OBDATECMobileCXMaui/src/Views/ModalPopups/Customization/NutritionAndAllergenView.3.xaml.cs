using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.Customization.Templates;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.ModalPopups.Customization;

public partial class NutritionAndAllergenView : BaseContentPage
{
    /// <summary>
    /// Builds the allergen cell as an icon above its name, both bound by property name to an
    /// AllergenItemViewModel binding context.
    /// </summary>
    private DataTemplate CreateAllergenItemTemplate()
    {
        // The factory runs once per created item, so each allergen gets its own image and label
        // instances.
        return new DataTemplate(() =>
        {
            var image = new ExtendedImage
            {
                HeightRequest = 60,
                WidthRequest = 60,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            image.SetBinding(Image.SourceProperty, nameof(AllergenItemViewModel.ImageSource));

            var label = new Label
            {
                Style = (Style)Application.Current.Resources["P2"],
                HorizontalOptions = LayoutOptions.Center,
                Padding=new Thickness(10,0,0,0),
            };
            label.SetBinding(Label.TextProperty, nameof(AllergenItemViewModel.Name));

            return new VerticalStackLayout
            {
                Padding = 5,
                HorizontalOptions=LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Children =
                {
                    image,
                    label
                }
            };
        });
    }
}
