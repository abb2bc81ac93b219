/*
 * Builds the image list for a tutorial modal according to the platform, and records through a
 * preferences flag that the tutorial has been seen. Both the close command and the start-order
 * command set TutorialScreenKey to true before popping the page, so either exit marks the tutorial
 * as seen. Starting an order then continues into StartMyOrderAsync.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Client.Services.Providers.Cache;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups;

public partial class TutorialViewModel: BaseViewModel
{
    private readonly IPreferencesProvider preferencesProvider;

    #region Constructors

    public TutorialViewModel(IPreferencesProvider preferencesProvider)
    {
        this.preferencesProvider = preferencesProvider;

        // Android and iOS each get six images in order, and on any other platform TutorialItems
        // stays null.
        if (IsAndroid)
        {
            TutorialItems = [
                new TutorialItemViewModel
                {
                    ImagePath = "img_android_tutorial_1.png",
                },
                new TutorialItemViewModel
                {
                    ImagePath = "img_android_tutorial_2.png",
                },
                new TutorialItemViewModel
                {
                    ImagePath = "img_android_tutorial_3.png",
                },
                new TutorialItemViewModel
                {
                    ImagePath = "img_android_tutorial_4.png",
                },
                new TutorialItemViewModel
                {
                    ImagePath = "img_android_tutorial_5.png",
                },
                new TutorialItemViewModel
                {
                    ImagePath = "img_android_tutorial_6.png",
                },
            ];
        }
        else if (IsiOS)
        {
            TutorialItems =
            [
                new TutorialItemViewModel
                {
                    ImagePath = "img_ios_tutorial_1.png",
                },
                new TutorialItemViewModel
                {
                    ImagePath = "img_ios_tutorial_2.png",
                },
                new TutorialItemViewModel
                {
                    ImagePath = "img_ios_tutorial_3.png",
                },
                new TutorialItemViewModel
                {
                    ImagePath = "img_ios_tutorial_4.png",
                },
                new TutorialItemViewModel
                {
                    ImagePath = "img_ios_tutorial_5.png",
                },
                new TutorialItemViewModel
                {
                    ImagePath = "img_ios_tutorial_6.png",
                },
            ];
        }
    }

    #endregion
    
    #region Methods

    [RelayCommand]
    private async Task CloseAsync()
    {
        // The flag is saved before navigating, so it is already stored when PopAsync runs.
        preferencesProvider.SetValue("TutorialScreenKey", true);
        await Navigation.PopAsync();
    }

    [RelayCommand]
    private async Task StartOrderAsync()
    {
        preferencesProvider.SetValue("TutorialScreenKey", true);
        await Navigation.PopAsync();
        // The order flow starts only after the tutorial page has been popped.
        await StartMyOrderAsync();
    }

    #endregion
    
    #region Properties
    
    /// <summary>
    /// Assigned once in the constructor, and a plain List does not notify the view when its items
    /// change.
    /// </summary>
    [ObservableProperty] List<TutorialItemViewModel> tutorialItems;
    
    #endregion
}

/// <summary>
/// ImagePath holds the image file name for one slide.
/// </summary>
public class TutorialItemViewModel : BaseItemViewModel
{
    public string ImagePath { get; set; }
}
