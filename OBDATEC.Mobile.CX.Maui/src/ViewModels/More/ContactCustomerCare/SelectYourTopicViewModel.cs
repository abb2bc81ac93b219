/*
 * Runs the topic-choice step of a customer care contact flow. It builds three fixed radio options,
 * keeps exactly one of them marked selected, and enables the continue button once a choice exists.
 * The chosen topic is written into a CustomerCare object that is passed in, and navigation then
 * moves to the restaurant-selection step. If that object already holds a different topic, an alert
 * offers two choices: clear the saved data, which also deletes the stored image file unless it was
 * picked from the gallery, or restore the previous selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.More.ContactCustomerCare
{
    public partial class SelectYourTopicViewModel : BaseViewModel
    {
        [ObservableProperty]
        private List<SelectItem> radioButtonLabels;

        [ObservableProperty]
        private bool isButtonDisabled;

        [ObservableProperty]
        private SelectItem selectedTopicOption = null!;

        [ObservableProperty]
        private SelectItem title = null!;
        /// <summary>
        /// The SelectedTopic and SelectedTopicIndex stored here outlive this page, and
        /// UpdateRadioButtonsState compares new taps against them.
        /// </summary>
        private readonly CustomerCare customerCare;

        public SelectYourTopicViewModel(CustomerCare customerCare)
        {
            this.customerCare = customerCare;
            // The button starts disabled so Continue cannot run while SelectedTopicOption is still
            // null.
            IsButtonDisabled = true;
            PopulateRadioOption();           
        }

        [RelayCommand]
        private async Task SelectTopicAsync(SelectItem selectItem)
        {
            UpdateRadioButtonsState(selectItem);
        }

        [RelayCommand]
        private async Task ContinueAsync()
        {
            // Disabling the button during navigation blocks a second tap from pushing the next
            // page twice. It is re-enabled once navigation completes.
            IsButtonDisabled = true;
            // The index is stored separately because Reset uses it as a position in
            // RadioButtonLabels.
            customerCare.SelectedTopicIndex = SelectedTopicOption.Index;
            customerCare.SelectedTopic = SelectedTopicOption;
            await Navigation.NavigateToAsync(nameof(SelectYourRestaurantViewModel));
            IsButtonDisabled = false;
        }

        private void UpdateRadioButtonsState(SelectItem selectItem)
        {           
            if (selectItem is null)
            {
                return;
            }
            // Clearing the previous item before marking the new one keeps at most one option with
            // IsSelected set.
            var currentlySelectedItem = RadioButtonLabels?.FirstOrDefault(x => x.IsSelected);
            if (currentlySelectedItem is not null)
            {
                currentlySelectedItem.IsSelected = false;
            }

            IsButtonDisabled = false;
            selectItem.IsSelected = true;
            SelectedTopicOption = selectItem;
            // The alert appears only when an earlier topic was saved and differs from the tap. For
            // example, with index 0 saved, tapping index 2 shows the alert, while tapping index 0
            // again does not.
            if (customerCare.SelectedTopic is not null && customerCare.SelectedTopicIndex != selectItem.Index)
            {
                ShowConfirmationAlert();
            }
        }
        
        private void PopulateRadioOption()
        {
            RadioButtonLabels = new List<SelectItem>()
            {
                new SelectItem{
                    // Each Index equals the item's position in the list, which Reset relies on
                    // when it reads RadioButtonLabels[index].
                    Value= TopicType.BODYSHOP_HOLIDAYS, Title = AppStrings.StepOneFirstOptionText, Index = 0                  
                },
                new SelectItem{
                    Value= TopicType.BODYSHOP_ROYALTYCLUB_ACCOUNT, Title = AppStrings.StepOneSecondOptionText, Index = 1                 
                },
                new SelectItem{
                    Value= TopicType.BODYSHOP_SALONS, Title = AppStrings.StepOneThirdOptionText, Index = 2                  
                },
            };
        }

        /// <summary>
        /// The new selection is already applied when this runs, so the alert buttons act on that
        /// state afterwards.
        /// </summary>
        private async void ShowConfirmationAlert()
        {
            var yesOption = new DialogButtonItem()
            {
                Title = AppStrings.OkGotIt,                
                IsDefault = true,
                ButtonAction = ClearData,
                IsAutoDismiss = true,
                ButtonStyle = ButtonStyle.Primary
            };

            var noOption = new DialogButtonItem()
            {
                Title = AppStrings.CancelButton,              
                ButtonAction = Reset,
                IsAutoDismiss = true,
                ButtonStyle = ButtonStyle.Cancel
            };
            var dialogItems = new List<IDialogItem>
            {
                yesOption,
                noOption,

            };
            await Dialog.ShowAlertAsync(dialogItems, AppStrings.SelectingDifferentTopic, null, alertButtonsAsVertical: true);          
        }
       
        private void ClearData()
        {                 
            // Only images not flagged as picked from the gallery have their file deleted. Gallery
            // files are left in place.
            if (customerCare.ImageInfo is not null && !customerCare.ImageInfo.IsPickFormPhotoGallary)
            {
                var filePath = customerCare.ImageInfo.Path;

                if (File.Exists(filePath))
                {
                    File.Delete(filePath);                        
                }

            }
            customerCare.Clear();
        }
        private void Reset()
        {
            // Restores the saved topic. For example, with index 1 saved and option 2 tapped,
            // option 2 is unmarked and option 1 becomes selected and current again.
            // IsButtonDisabled stays false.
            var index = customerCare.SelectedTopicIndex;
            SelectedTopicOption.IsSelected = false;
            RadioButtonLabels[index].IsSelected = true;
            SelectedTopicOption = RadioButtonLabels.FirstOrDefault(r => r.Index == index);          
        }
    }
}
