/*
 * Runs a modal popup where the user switches special instructions on or off for an item being
 * customized. GetResultAsync takes the CustomizeItemViewModel, builds one row per
 * SpecialInstructionViewModel and subscribes to each row's PropertyChanged, so every IsActive
 * toggle writes straight back to the matching source entry. CloseAsync unsubscribes, completes the
 * returned task with the edited source list and pops the popup, so GetResultAsync must run before
 * CloseAsync.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Threading.Tasks;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Templates;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.Customization.Templates;
using System.ComponentModel;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.Customization
{
    public partial class SpecialInstructionsViewModel : BaseViewModel, IModalPopupParam<CustomizeItemViewModel, object>
    {
        /// <summary>
        /// Created anew by each GetResultAsync call; its task completes only when CloseAsync runs.
        /// </summary>
        TaskCompletionSource<object> taskCompletionSource;

        public RangeObservableCollection<SpecialInstructionItemViewModel> SpecialInstructionItems { get => specialInstructionItems; }

        /// <summary>
        /// Starts with one inactive Loading row, shown until GetResultAsync supplies the real rows.
        /// </summary>
        private RangeObservableCollection<SpecialInstructionItemViewModel> specialInstructionItems =
            new RangeObservableCollection<SpecialInstructionItemViewModel>(new List<SpecialInstructionItemViewModel>()
            {
                new SpecialInstructionItemViewModel()
                {
                    Title="Loading",
                    IsActive=false,
                }
            });

        CustomizeItemViewModel customizeItemViewModel;

        public SpecialInstructionsViewModel()
        {
        }

        [RelayCommand]
        public async Task CloseAsync()
        {
            // Unsubscribing first stops later row changes from reaching the source model.
            UnBindPropertyChangeEvent();
            // The result is the same list the handler edited, not a copy, or null when no modifier
            // data was set; TrySetResult leaves an already completed task unchanged.
            taskCompletionSource.TrySetResult(customizeItemViewModel?.ModifierViewModel?.SpecialInstructionViewModels);
            await Navigation.PopModalPopupAsync(true);
        }


        public Task<object> GetResultAsync(CustomizeItemViewModel input)
        {
            taskCompletionSource = new TaskCompletionSource<object>();

            customizeItemViewModel = input;

            var actualItems = new List<SpecialInstructionItemViewModel>();
            // Requires input and its ModifierViewModel to be non-null; each row copies Id,
            // DisplayText and IsEnabled from its source entry.
            foreach (var item in customizeItemViewModel.ModifierViewModel.SpecialInstructionViewModels)
            {
                var instructionItemViewModel = new SpecialInstructionItemViewModel()
                {
                    Id = item.Id,
                    Title = item.DisplayText,
                    IsActive = item.IsEnabled
                };
                instructionItemViewModel.PropertyChanged += SpecialInstructionItemViewModel_PropertyChanged;

                actualItems.Add(instructionItemViewModel);
            }
            SpecialInstructionItems.AddRange(actualItems, true);

            return taskCompletionSource.Task;
        }

        void UnBindPropertyChangeEvent()
        {
            foreach (var item in SpecialInstructionItems)
            {
                item.PropertyChanged-=SpecialInstructionItemViewModel_PropertyChanged;
            }
        }
        
        void SpecialInstructionItemViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
             var specialInstructionItem = (sender as SpecialInstructionItemViewModel);
            if (specialInstructionItem!=null)
            {
                if (e.PropertyName == nameof(SpecialInstructionItemViewModel.IsActive))
                {
                    // Finds the source entry by Id and copies the new state; if Ids repeat, only
                    // the first match is updated, and changes to other row properties are ignored.
                    customizeItemViewModel.ModifierViewModel.SpecialInstructionViewModels.FirstOrDefault(x => x.Id == specialInstructionItem.Id).IsEnabled = specialInstructionItem.IsActive;
                }
            }
        }
    }
}
