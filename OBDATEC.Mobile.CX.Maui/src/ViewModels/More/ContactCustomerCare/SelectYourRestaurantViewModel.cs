/*
 * Drives a customer-care step where the guest says whether the contact concerns a specific
 * restaurant and, for the Problem topic, answers extra questions about visit time, online ordering
 * and pickup method. A shared CustomerCare model is passed to the constructor; InitializeAsync
 * builds the option lists and then RefreshData restores earlier answers from that model, so
 * returning to the step shows prior choices. Each picker command ends in
 * ContinueButtonDisabledCheck, which recomputes IsButtonDisabled from the current selections.
 * ContinueAsync writes the selections back into the model and then navigates, with the target
 * depending on update mode and whether a restaurant is being chosen.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.Location;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.More.ContactCustomerCare;

public partial class SelectYourRestaurantViewModel : BaseViewModel
{
    /// <summary>
    /// Fixed at construction from the model's selected topic; it drives the header text, input
    /// visibility and the continue rules.
    /// </summary>
    private readonly TopicType selectedTopic;
    /// <summary>
    /// Both pickup lists stay unset until PopulatePickerItems runs; UpdatePickupList swaps
    /// PickupList between them.
    /// </summary>
    private List<SelectItem> onlinePickupList = null!;
    private List<SelectItem> standardPickupList = null!;
    /// <summary>
    /// Copied from the model in InitializeAsync and read by visibility, title and navigation logic,
    /// so it must be set before any of those run.
    /// </summary>
    private bool isForUpdate;
    private readonly Models.CustomerCare customerCare;

    [ObservableProperty]
    [NotNull]
    private string? titleText;

    [ObservableProperty]
    private bool hideControlsForUpdate;

    [ObservableProperty]
    [NotNull]
    private string? yourTopicText;

    [ObservableProperty]
    [NotNull]
    private List<SelectItem>? locationOptions;

    [ObservableProperty]
    [NotNull]
    private SelectItem? selectedLocationOption;

    [ObservableProperty]
    [NotNull]
    private SelectItem? title;

    [ObservableProperty]
    [NotNull]
    private string? specificLocationText;

    [ObservableProperty]
    private DateTime minimumDate;

    [ObservableProperty]
    private DateTime maximumDate;

    [ObservableProperty]
    private DateTime selectedDate;

    [ObservableProperty]
    [NotNull]
    private SelectItem? selectedTimeValue;

    [ObservableProperty]
    [NotNull]
    private SelectItem? selectedOnlineOrderAnswer;

    [ObservableProperty]
    [NotNull]
    private SelectItem? selectedPickupValue;

    [ObservableProperty]
    private bool isInputControlsVisiable;

    [ObservableProperty]
    [NotNull]
    private List<SelectItem>? timeList;

    [ObservableProperty]
    [NotNull]
    private List<SelectItem>? onlineOrderQuestionOptions;

    [ObservableProperty]
    [NotNull]
    private List<SelectItem>? onlineOrderOptions;

    [ObservableProperty]
    private bool userSelectingARestaurant;

    [ObservableProperty]
    [NotNull]
    private List<SelectItem>? pickupList;

    [ObservableProperty]
    private bool userHasAnsweredOnlineOrderQuestion;

    [ObservableProperty]
    [NotNull]
    private string? buttonText;

    [ObservableProperty]
    private bool isButtonDisabled;

    /// <summary>
    /// The header is filled here because it depends only on the topic, and the button starts
    /// disabled until a location option is chosen.
    /// </summary>
    public SelectYourRestaurantViewModel(Models.CustomerCare customerCare)
    {
        this.customerCare = customerCare;
        this.selectedTopic = (TopicType)this.customerCare?.SelectedTopic?.Value!;
        PopulateHeader();
        IsButtonDisabled = true;
    }

    public override async Task InitializeAsync()
    {
        // Set first because UpdateInputControlVisibility, called from RefreshData, branches on it.
        this.isForUpdate = this.customerCare.IsForUpdate;
        // True on a first pass and false when updating, so update mode hides the controls bound to
        // it.
        this.HideControlsForUpdate = !this.isForUpdate;
        
        // The lists must exist before RefreshData, which looks up restored items in
        // LocationOptions, TimeList, OnlineOrderQuestionOptions and PickupList.
        PopulateLocationOption();
        PopulatePickerItems();
        if (isForUpdate)
        {
            this.TitleText = AppStrings.UpdateRestaurantLocationTitle;
            this.ButtonText = AppStrings.UpdateAndContinueButtonText;
        }
        else
        {
            this.TitleText = AppStrings.ContactUsTitle;
            this.ButtonText = AppStrings.ContinueButtonText;
        }

        RefreshData();
    }

    /// <summary>
    /// The toolkit generates a LocationStateChangedCommand from this method for the view to bind
    /// to.
    /// </summary>
    [RelayCommand]
    private void LocationStateChanged(SelectItem selectedItem)
    {
        SelectLocationStateChanged(selectedItem);
    }

    [RelayCommand]
    private void TimeListItemChanged(SelectItem selectedItem)
    {
    }

    [RelayCommand]
    private void TimeListItemDoneTapped(SelectItem selectedItem)
    {
        ContinueButtonDisabledCheck();
    }

    [RelayCommand]
    private void TimeListItemCancelTapped()
    {
    }
    
    [RelayCommand]
    private void OnlineOrderQuestionOptionsItemChanged(SelectItem selectedItem)
    {
    }

    /// <summary>
    /// Answering swaps the pickup list to match the answer before the continue state is recomputed.
    /// </summary>
    [RelayCommand]
    private void OnlineOrderQuestionOptionsItemDoneTapped(SelectItem selectedItem)
    {
        OnOnlineOrderQuestionAnswered();
        ContinueButtonDisabledCheck();
    }

    [RelayCommand]
    private void OnlineOrderQuestionOptionsItemCancelTapped()
    {
    }
    
    [RelayCommand]
    private void PickupListItemChanged(SelectItem selectedItem)
    {
    }

    [RelayCommand]
    private void PickupListItemDoneTapped()
    {
        ContinueButtonDisabledCheck();
    }

    [RelayCommand]
    private void PickupListItemCancelTapped()
    {
    }
    
    [RelayCommand]
    private async Task ContinueAsync()
    {
        // Selections are stored back into the shared model so RefreshData can restore them if the
        // guest returns to this step.
        this.customerCare.LocationSelectedItem = SelectedLocationOption;
        if (this.customerCare.IsProblemTopic)
        {
            // Unboxes the Yes/No answer; for the Problem topic ContinueButtonDisabledCheck keeps
            // Continue disabled until an answer exists.
            this.customerCare.WasOnlineOrder = (bool)SelectedOnlineOrderAnswer.Value!;
            this.customerCare.SelectedPickupValue = SelectedPickupValue;
        }

        if (this.customerCare.IsLocationSelected)
        {
            this.customerCare.VisitedDate = SelectedDate;
            this.customerCare.SelectedTimeValue = SelectedTimeValue;
        }
        else
        {
            // Without a restaurant the visit details are cleared in the model, the chained
            // assignment also clears the bound time picker, and the date picker returns to now.
            this.customerCare.VisitedDate = null;
            this.customerCare.SelectedTimeValue = SelectedTimeValue = null;
            SelectedDate = DateTime.Now;
        }

        await NavigateToNextStepAsync();
        // Runs only after the navigation task completes.
        this.customerCare.IsFromLocation = false;
    }

    private void PopulateHeader()
    {
        // Shows the enum member name of the topic as the topic text.
        YourTopicText = this.selectedTopic.ToString();
        
        switch (this.selectedTopic)
        {
            case TopicType.DirtyRestaurant:
            case TopicType.AskAQuestion:
                SpecificLocationText = AppStrings.ContactUsStepTwoMessage;
                break;
            case TopicType.Problem:
                // The Problem message comes first, then a space, then the shared step-two message;
                // other topics leave SpecificLocationText unset.
                SpecificLocationText = AppStrings.ContactUsStepTwoProblemMessage + " "  + AppStrings.ContactUsStepTwoMessage;
                break;
            default:
                break;
        }
    }

    private void SelectLocationStateChanged(SelectItem selectItem)
    {
        // A null selection leaves all state unchanged.
        if (selectItem == null)
        {
            return;
        }
        
        // Reset previous selection
        var oldSelectedItem = LocationOptions?.FirstOrDefault(x => x.IsSelected);
        if (oldSelectedItem != null)
        {
            oldSelectedItem.IsSelected = false;
        }
        // This early enable is overwritten by ContinueButtonDisabledCheck at the end, which gives
        // the final state.
        IsButtonDisabled = false;
        
        // Select new item
        selectItem.IsSelected = true;
        SelectedLocationOption = selectItem;
        
        // Visibility depends on SelectedLocationOption, so it is updated only after the new option
        // is stored.
        UpdateInputControlVisibility();
        
        var selectingRestaurant = false;
        // Value true or false becomes "True" or "False", which parses back to the bool; if parsing
        // fails, selectingRestaurant stays false.
        bool.TryParse(selectItem?.Value?.ToString(), out selectingRestaurant);
        UserSelectingARestaurant = selectingRestaurant;

        ContinueButtonDisabledCheck();
    }
    
    private void RefreshData()
    {
        if (this.customerCare.LocationSelectedItem != null)
        {
            // Matched by Index, and the next line indexes the list directly, which relies on each
            // option's Index equalling its position (0 for Yes, 1 for No).
            SelectedLocationOption = LocationOptions.FirstOrDefault(r => r.Index == this.customerCare.LocationSelectedItem.Index);
            LocationOptions[this.customerCare.LocationSelectedItem.Index].IsSelected = true;
        }

        // Taken from the model rather than from the restored option, so the restored view follows
        // what was saved.
        UserSelectingARestaurant = this.customerCare.IsLocationSelected;
            
        UpdateInputControlVisibility();
        
        // The date picker allows a visit from one year before now up to now.
        this.MinimumDate = DateTime.Now.AddYears(-1);
        this.MaximumDate = DateTime.Now;
        this.SelectedDate = this.customerCare.VisitedDate.HasValue ? this.customerCare.VisitedDate.Value : DateTime.Now;

        if (this.customerCare.VisitedDate.HasValue) SelectedDate = this.customerCare.VisitedDate.Value;
        if (this.customerCare.SelectedTimeValue != null) SelectedTimeValue = TimeList.FirstOrDefault(t => t.Index == this.customerCare.SelectedTimeValue.Index);
        if (this.customerCare.WasOnlineOrder != null)
        {
            // The stored bool is matched against each option's unboxed Value, and the pickup list
            // is then swapped to fit that answer.
            SelectedOnlineOrderAnswer = OnlineOrderQuestionOptions.Where(x => (bool)x.Value == this.customerCare.WasOnlineOrder).FirstOrDefault();
            OnOnlineOrderQuestionAnswered();
        }
        // Runs after the answer is restored because OnOnlineOrderQuestionAnswered may swap
        // PickupList; matching by ServiceType rather than Index finds the item in whichever list
        // is active.
        if (this.customerCare.SelectedPickupValue != null) SelectedPickupValue = PickupList.FirstOrDefault(x => (ServiceType)x.Value == (ServiceType)this.customerCare.SelectedPickupValue.Value!);

        ContinueButtonDisabledCheck();
    }
    
    private void UpdateInputControlVisibility()
    {
        // In update mode visibility follows the saved model, not the option currently chosen on
        // screen.
        if (isForUpdate)
        {
            IsInputControlsVisiable = this.customerCare.IsProblemTopic;
            UserSelectingARestaurant = this.customerCare.IsLocationSelected;
        }
        else
        {
            IsInputControlsVisiable = false;
            // On a first pass the extra inputs appear only for the Problem topic and only after a
            // location option is chosen.
            if (this.selectedTopic == TopicType.Problem && SelectedLocationOption != null)
            {
                IsInputControlsVisiable = true;
            }
        }
    }
    
    private void OnOnlineOrderQuestionAnswered()
    {
        var selectedValue = SelectedOnlineOrderAnswer?.Value;
        if (selectedValue != null)
        {
            // A null answer leaves the pickup list unchanged, but the continue state is still
            // recomputed.
            UpdatePickupList((bool)SelectedOnlineOrderAnswer.Value);
        }
        
        ContinueButtonDisabledCheck();
    }
    
    private void UpdatePickupList(bool wasOnlineOrder)
    {
        // Marks the question answered so the view can show the pickup picker.
        UserHasAnsweredOnlineOrderQuestion = true;
        // A Yes answer offers all six pickup methods; a No answer offers the four that exclude
        // Curbside and Delivery.
        PickupList = wasOnlineOrder ? onlinePickupList : standardPickupList;
    }

    /// <summary>
    /// A true canContinue means the guest may continue. It is negated when IsButtonDisabled
    /// is set below.
    /// </summary>
    private void ContinueButtonDisabledCheck()
    {
        // For example, Problem topic with Yes chosen, an answer and pickup set but no time: the
        // location check sets true, then the Problem branch sets false, so IsButtonDisabled
        // becomes true.
        var canContinue = false;
        
        if (SelectedLocationOption != null)
        {
            canContinue = true;
        }
        
        // For the Problem topic the location check above is replaced by the branch result, so the
        // answers alone decide.
        if (this.selectedTopic == TopicType.Problem)
        {
            if (UserSelectingARestaurant)
            {
                canContinue = SelectedDate != DateTime.MinValue
                                && SelectedPickupValue != null
                                && SelectedOnlineOrderAnswer != null
                                && SelectedTimeValue != null;
            }
            else
            {
                canContinue = SelectedPickupValue != null && SelectedOnlineOrderAnswer != null;
            }
        }
        
        IsButtonDisabled = !canContinue;
    }

    private void PopulateLocationOption()
    {
        // Yes carries Value true and No carries false; SelectLocationStateChanged parses that
        // Value into UserSelectingARestaurant.
        LocationOptions = new()
        {
            // 0
            new()
            {
                Value = true,
                Title = "Yes",
                Index = 0,
            },
            // 1
            new()
            {
                Value = false,
                Title = "No",
                Index = 1
            },
        };
    }

    private void PopulatePickerItems()
    {
        // Time items are restored by Index in RefreshData, so each Index must stay unique within
        // the list.
        TimeList = new()
        {
            new()
            {
                Title = AppStrings.ContactUsStepTwoTimeItem1,
                Index = 0,
                Value = TimeOfDay.Breakfast
            },
            new()
            {
                Title = AppStrings.ContactUsStepTwoTimeItem2,
                Index = 1,
                Value = TimeOfDay.MorningDaypart
            },
            new()
            {
                Title = AppStrings.ContactUsStepTwoTimeItem3,
                Index = 2,
                Value = TimeOfDay.Lunch
            },
            new()
            {
                Title = AppStrings.ContactUsStepTwoTimeItem4,
                Index = 3,
                Value = TimeOfDay.Dinner
            },
            new()
            {
                Title = AppStrings.ContactUsStepTwoTimeItem5,
                Index = 4,
                Value = TimeOfDay.AfternoonSnack
            },
            new()
            {
                Title = AppStrings.ContactUsStepTwoTimeItem6,
                Index = 5,
                Value = TimeOfDay.Evening
            },
            new()
            {
                Title = AppStrings.ContactUsStepTwoTimeItem7,
                Index = 6,
                Value = TimeOfDay.LateNight
            }
        };

        OnlineOrderQuestionOptions = new()
        {
            new()
            {
                Title = AppStrings.YesButton,
                Index = 0,
                Value = true
            },
            new()
            {
                Title = AppStrings.NoButton,
                Index = 1,
                Value = false
            }
        };

        // The first entry uses a resource title while the others use literal titles.
        onlinePickupList = new()
        {
            new()
            {
                Title = AppStrings.ContactUsStepTwoPickupMethodItem1,
                Index = 0,
                Value = ServiceType.NoServiceMode
            },
            new()
            {
                Title = "Take Out",
                Index = 1,
                Value = ServiceType.Carryout
            },
            new()
            {
                Title = "Dine In",
                Index = 2,
                Value = ServiceType.EatIn
            },
            new()
            {
                Title = "Drive Thru",
                Index = 3,
                Value = ServiceType.DriveThru
            },
            new()
            {
                Title = "Curbside",
                Index = 4,
                Value = ServiceType.Curbside
            },
            new()
            {
                Title = "Delivery",
                Index = 5,
                Value = ServiceType.Delivery
            }
        };
        
        // Filtering keeps the original order and Index values, so the four remaining items have
        // Index 0 to 3.
        standardPickupList = onlinePickupList
                                    .Where(x => (ServiceType)x.Value != ServiceType.Delivery 
                                                && (ServiceType)x.Value != ServiceType.Curbside)
                                    .ToList();

        // The full list is the default until the online-order question is answered.
        PickupList = onlinePickupList;
    }
    
    private async Task NavigateToNextStepAsync()
    {
        // Update mode returns to the previous page when neither a restaurant nor the problem
        // categories need changing.
        if (isForUpdate)
        {
            if (!this.customerCare.IsLocationSelected && !this.customerCare.MustUpdateProblemCategories)
            {
                await Navigation.PopAsync();
            }
            else if (this.customerCare.IsLocationSelected)
            {
                // Both restaurant paths open the location picker with closed locations allowed and
                // the order mode toggle hidden, and pass the route to continue to after a location
                // is selected.
                var locationViewContext = new LocationViewContext
                {
                    AllowClosedLocationSelection = true,
                    IsOrderModeToggleVisible = false,
                    LocationCardButtonTitle = "Select",
                    Route = nameof(SubmitFeedbackViewModel)
                };
                
                await Navigation.NavigateToAsync(nameof(LocationViewModel), locationViewContext);
            }
            else if (this.customerCare.MustUpdateProblemCategories)
            {
                // Goes straight to feedback submission with no location attached.
                await Navigation.NavigateToAsync(nameof(SubmitFeedbackViewModel), new CustomerCareContext
                {
                    Location = default
                });
            }
        }
        else
        {
            if (this.customerCare.IsLocationSelected)
            {
                var locationViewContext = new LocationViewContext
                {
                    LocationCardButtonTitle = "Select",
                    IsOrderModeToggleVisible = false,
                    AllowClosedLocationSelection = true,
                    Route = nameof(YourExperienceViewModel)
                };
                
                await Navigation.NavigateToAsync(nameof(LocationViewModel), locationViewContext);
            }
            else
            {
                // Without a restaurant the location picker is skipped and the experience step
                // opens directly.
                await Navigation.NavigateToAsync(nameof(YourExperienceViewModel));
            }
        }
    }
}
