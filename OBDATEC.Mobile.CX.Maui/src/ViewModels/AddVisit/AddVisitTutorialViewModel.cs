/*
 * Presents a tutorial screen with a fixed image and closes it through the base class's Navigation.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.AddVisit;

public partial class AddVisitTutorialViewModel : BaseViewModel
{
    /// <summary>
    /// The toolkit generates a bindable ImageSource property from this field.
    /// </summary>
    [ObservableProperty]
    private string imageSource;

    public AddVisitTutorialViewModel()
    {
        imageSource = "receipt_image.png";
    }

    /// <summary>
    /// The generator exposes this method as CloseCommand for binding.
    /// </summary>
    [RelayCommand]
    public async Task CloseAsync()
    {
        await Navigation.PopAsync();
    }
}
