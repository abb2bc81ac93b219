/*
 * Review-and-submit step of a customer-care feedback flow, working on one CustomerCare object that
 * is handed to the earlier steps and back. ApplyQueryAttributes takes the chosen Location from
 * navigation parameters, and InitializeAsync then builds the display texts from CustomerCare and
 * that Location through StartNewFlow. The edit commands flag CustomerCare for update and navigate
 * back to an earlier step with the same object. ContinueAsync builds a FeedbackRequest, optionally
 * reads the attached image, and submits both. On a non-null result it clears the shared state and
 * opens the thank-you page; otherwise it shows an alert.
 */
namespace OBDATEC.Mobile.CX.Maui.ViewModels.More.ContactCustomerCare;
using System.Collections.Generic;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using System.IO;
using System.Threading.Tasks;
using System;
using Maui.ViewModels.Location;
using ViewModels.Base;
using Extensions;
using Dtos;
using Models;
using Resources;
using Services;
using Services.Application;

public partial class SubmitFeedbackViewModel : BaseViewModel
{
    [ObservableProperty]
    private bool isGuestUser;

    [ObservableProperty]
    private bool isProblemTopic;

    [ObservableProperty]
    private Location location;

    [ObservableProperty]
    private bool isLocationExist;

    [ObservableProperty]
    private bool isVisitedVisibled;

    [ObservableProperty]
    public string lastVisited;

    [ObservableProperty]
    private string locationAddress;

    [ObservableProperty]
    private string experienceText;

    [ObservableProperty]
    private string contactInfoText;

    [ObservableProperty]
    private string yourTopicText;

    [ObservableProperty]
    private bool isAttachedImageVisible;

    [ObservableProperty]
    public ImageSource imageSource;

    [ObservableProperty]
    private string buttonText;

    private readonly TopicType selectedTopic;

    private ImageSource ImageFile;

    private ImageInfo ImageInfo;

    private readonly CustomerCare customerCare;

    private readonly IApplicationService applicationService;

    /// <summary>
    /// Formats the visit date as full month name, two-digit day and four-digit year; VisitedDate
    /// must have a value when this is read.
    /// </summary>
    private string GetVisitedDate => customerCare.VisitedDate.Value.ToString("MMMM dd, yyyy");

    public SubmitFeedbackViewModel(CustomerCare customerCare, IApplicationService applicationService)
    {
        this.customerCare = customerCare;
        // Requires SelectedTopic to hold a TopicType value, because a null value cannot be cast to
        // the enum.
        selectedTopic = (TopicType)this.customerCare?.SelectedTopic?.Value;

        if (this.customerCare?.SelectedTopic?.Value is TopicType topicType)
        {
            YourTopicText = $"Your Topic: {topicType}";
        }

        this.applicationService = applicationService;
    }

    public override async Task InitializeAsync()
    {
        YourTopicText = selectedTopic.ToString();
        ExperienceText = customerCare.Experience?.ToString();

        // Location should already be set from the query parameters, since StartNewFlow treats a
        // null Location as no location selected and writes that back into CustomerCare.
        StartNewFlow();
    }

    [RelayCommand]
    private async Task ContinueAsync()
    {
        try
        {
            // The finally block resets the busy state on every path, including errors and early
            // return.
            await SetIsBusyAsync(true);
            var data = GetJsonRequest();
            byte[] bytes = null;

            // The image path is only read when an image is attached, so bytes stays null for
            // text-only feedback.
            if (customerCare.IsImageAttached)
            {
                bytes = await File.ReadAllBytesAsync(customerCare.ImageInfo.Path);
                SetMultipartHeaders();
            }

            // A non-null result counts as success. The thank-you data is built before ClearData
            // because clearing wipes the contact fields it reads.
            if (await applicationService.SubmitFeedback(bytes, data) != null)
            {
                var thankYouFeeback = GetThankYouFeeback();
                ClearData();
                await Navigation.NavigateToAsync(nameof(ThankYouFeedbackViewModel), new CustomerCareContext()
                {
                    ThankYouFeeback = thankYouFeeback
                });

                return;
            }


            // Reached when the submit returns null: a single default button dismisses the alert
            // and runs no action.
            var buttonItem = new DialogButtonItem
            {
                Title = AppStrings.OkGotIt,
                IsDefault = true,
                ButtonAction = null,
                IsAutoDismiss = true,
                ButtonStyle = ButtonStyle.Primary
            };

            var dialogItems = new List<IDialogItem> { buttonItem };

            await Dialog.ShowAlertAsync(
                dialogItems,
                AppStrings.PreviusRequestSuccessfully,
                null, true, true);
        }
        catch (Exception ex)
        {
            // File reads, the submit call and navigation all end up here, and the busy state is
            // still reset afterwards.
            await ExceptionHandler.HandleExceptionAsync(ex, nameof(SubmitFeedbackViewModel));
        }
        finally
        {
            await SetIsBusyAsync(false);
        }
    }

    [RelayCommand]
    private async Task ChangeLocationAsync()
    {
        // Set on the shared object before navigating so the target step sees it; StartNewFlow sets
        // it back to false when this page initializes again.
        customerCare.IsForUpdate = true;
        await Navigation.NavigateToAsync(nameof(SelectYourRestaurantViewModel), new CustomerCareContext()
        {
            Location = Location,
            CustomerCare = customerCare
        });
    }

    [RelayCommand]
    private async Task EditExperienceAsync()
    {
        customerCare.IsForUpdate = true;
        await Navigation.NavigateToAsync(nameof(YourExperienceViewModel), new CustomerCareContext()
        {
            Location = Location,
            CustomerCare = customerCare
        });
    }

    [RelayCommand]
    private async Task EditContactAsync()
    {
        customerCare.IsForUpdate = true;
        await Navigation.NavigateToAsync(nameof(ShareContactInformationViewModel), new CustomerCareContext()
        {
            Location = Location,
            CustomerCare = customerCare
        });
    }

    private void StartNewFlow()
    {
        customerCare.IsForUpdate = false;

        // The user counts as a guest whenever the security session is not valid.
        IsGuestUser = !SecurityContext.IsSessionValid;
        ButtonText = AppStrings.SubmitFeedback;
        IsProblemTopic = customerCare.IsProblemTopic;
        YourTopicText = customerCare.SelectedTopic?.Value.ToString();

        var location = Location;
        IsVisitedVisibled = IsProblemTopic;
        // A location counts only when it was both selected and actually passed in. Writing the
        // result back keeps GetFeedbackRequest from sending visit details without a location.
        IsLocationExist = customerCare.IsLocationSelected && location != null;
        customerCare.IsLocationSelected = IsLocationExist;
        // One of the two labels is always added first, so the empty checks below take their first
        // branch only if that label text is empty.
        string visitedValue = string.Empty;
        if (customerCare.WasOnlineOrder.GetValueOrDefault())
        {
            visitedValue += AppStrings.OrderedOnline;
        }
        else
        {
            visitedValue += AppStrings.Visited;
        }

        if (IsLocationExist)
        {
            LocationAddress = Location.LocationName + "\n" + Location.GetFormatedLocationAddress();

            if (IsVisitedVisibled)
            {
                // With a location and a problem topic, the result is the label, the visit date,
                // then the time title and pickup title when present, each on its own line.
                visitedValue += string.IsNullOrEmpty(visitedValue) ? GetVisitedDate : "\n" + GetVisitedDate;

                if (!string.IsNullOrEmpty(customerCare.SelectedTimeValue?.Title))
                {
                    visitedValue += "\n" + customerCare.SelectedTimeValue.Title;
                }

                if (!string.IsNullOrEmpty(customerCare.SelectedPickupValue?.Title))
                {
                    visitedValue += "\n" + customerCare.SelectedPickupValue.Title;
                }
            }
        }
        else
        {
           // Without a location the selection is reset to the "no" item at index 1, the visit date
           // to now and the time of day to none, so stale visit details do not survive.
           LocationAddress = AppStrings.NoneSelected;

            customerCare.LocationSelectedItem = new SelectItem()
            {
              Value = false,
              Title = AppStrings.NoButton,
              Index = 1
            };

            customerCare.VisitedDate = DateTime.Now;

            customerCare.SelectedTimeValue = null;

            // Without a location only the pickup value can follow the label; no date or time is
            // shown.
            if (IsVisitedVisibled && !string.IsNullOrEmpty(customerCare.SelectedPickupValue?.Title))
            {
                // As with a location, the pickup value is optional and is appended only when it
                // has a title.
                visitedValue += string.IsNullOrEmpty(visitedValue) ?
                    customerCare.SelectedPickupValue.Title
                    : "\n" + customerCare.SelectedPickupValue.Title;
            }
        }


        LastVisited = visitedValue;
        ExperienceText = customerCare.Experience;

        IsAttachedImageVisible = customerCare.IsImageAttached;
        if (IsAttachedImageVisible)
        {
            ImageSource =  ImageSource.FromFile(customerCare.ImageInfo.Path);
        }

        // SelectedContactBy must hold a ContactBy value here, unlike GetThankYouFeeback, which
        // falls back to no contact.
        var contactBy = (ContactBy)customerCare.SelectedContactBy.Value;

        if (contactBy == ContactBy.DoNotContact)
        {
            ContactInfoText = AppStrings.DoNotContact;
            return;
        }

        // Name on the first line, then the email for email contact or the phone for any other
        // contact method.
        string contactInfoValue = customerCare.Firstname + " " + customerCare.Lastname + "\n";
        contactInfoValue += contactBy == ContactBy.Email ? customerCare.Email : customerCare.Phone;
        ContactInfoText = contactInfoValue;
    }

    private void ClearData()
    {
        // The path is captured first because Clear resets the shared state that holds it.
        var imagePath = customerCare.ImageInfo?.Path;

        customerCare.Clear();

        if (customerCare.ImageInfo?.IsPickFormPhotoGallary == false &&  File.Exists(imagePath))
        {
            File.Delete(imagePath);
        }

        // Headers are only cleared when an image path existed, matching the case where
        // SetMultipartHeaders ran before submitting.
        if (!string.IsNullOrWhiteSpace(imagePath))
        {
            MultipartHeaders.Clear();
        }
    }

    private ThankYouFeeback GetThankYouFeeback()
    {
        var contactBy = ContactBy.DoNotContact;
        // The type check makes a missing or non-ContactBy value fall back to no contact instead of
        // failing the cast.
        if (customerCare.SelectedContactBy?.Value is ContactBy)
        {
            contactBy = (ContactBy)customerCare.SelectedContactBy?.Value;
        }

        return new ThankYouFeeback
        {
            IsContacted = contactBy != ContactBy.DoNotContact,
            IsEmail = contactBy == ContactBy.Email,
            Name = $"{customerCare.Firstname} {customerCare.Lastname}",
            EmailOrPhone = contactBy == ContactBy.Email ? customerCare.Email : customerCare.Phone
        };
    }

    private void SetMultipartHeaders()
    {
        // MultipartHeaders is shared state for the image upload and is reset in ClearData after a
        // successful submit.
        MultipartHeaders.Filename = customerCare.ImageInfo.Filename;
        MultipartHeaders.ContentType = GetImageContentType(MultipartHeaders.Filename);
    }

    private string GetImageContentType(string filename)
    {
        // Example: "Photo.JPG" becomes "jpg" and maps to image/jpeg; "pic.heic" falls through to
        // image/heic; a name with no extension returns an empty string.
        var extension = Path.GetExtension(filename)?.TrimStart('.').ToLowerInvariant();

        if (!string.IsNullOrEmpty(extension))
        {
            return extension switch
            {
                "jpg" or "jpeg" => "image/jpeg",
                "png" => "image/png",
                "gif" => "image/gif",
                "bmp" => "image/bmp",
                "tif" or "tiff" => "image/tiff",
                "svg" => "image/svg+xml",
                _ => $"image/{extension}" // For unrecognized types, fallback to 'image/{extension}'
            };
        }

        // Return string.Empty if no extension
        return string.Empty;
    }


    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // Both keys are checked in turn, so when both are present the UnitLocationService location
        // wins.
        if (query != null && query.TryGetValue(nameof(CustomerCareContext), out var customerCareContextObject))
        {
            var customerCareContext = customerCareContextObject as CustomerCareContext;
            Location = customerCareContext.Location;
        }

        if (query != null && query.TryGetValue(nameof(UnitLocationService), out var unitLocationObject))
        {
            Location = (unitLocationObject as UnitLocationService).Location;
        }

        // Clearing the dictionary keeps the same parameters from being applied again before the
        // base handling runs.
        query?.Clear();
        base.ApplyQueryAttributes(query);
    }

    /// <summary>
    /// Builds the request and serializes it to the JSON text that is submitted next to the optional
    /// image bytes.
    /// </summary>
    private string GetJsonRequest()
    {
        var request = GetFeedbackRequest();
        return request.Serialize();
    }

    private FeedbackRequest GetFeedbackRequest()
    {
        // The topic cast requires SelectedTopic to hold a TopicType value, as in the constructor.
        var request = new FeedbackRequest
        {
            TopicType = (TopicType)customerCare.SelectedTopic.Value,
        };
        // Visit date, time of day and unit number are sent only when a location is selected; the
        // time and unit are each skipped when missing.
        if (customerCare.IsLocationSelected)
        {
            request.VisitDate = customerCare.VisitedDate;

            if (customerCare.SelectedTimeValue != null)
            {
                request.TimeOfDay = (TimeOfDay)customerCare.SelectedTimeValue.Value;
            }

            if (Location != null)
            {
                request.LocationUnitNumber = Location.Unit;
            }
        }

        // Service type is sent whenever a pickup value exists, with or without a location.
        if (customerCare.SelectedPickupValue != null)
        {
            request.ServiceType = (ServiceType)customerCare.SelectedPickupValue.Value;
        }

        request.IsOnlineOrder = customerCare.WasOnlineOrder.GetValueOrDefault();
        request.Comments = customerCare.Experience;
        // Sends the values of the selected problem categories, or an empty list when none are set.
        request.ProblemCategories = customerCare.SelectedProblemCategories?.Select(y => y.Value)?.ToList() ?? new List<string>();
        request.ContactBy = (ContactBy)customerCare.SelectedContactBy.Value;

        // Contact details go out only when contact is allowed: the name always, then the email for
        // email contact or the phone number otherwise, never both.
        if (request.ContactBy != ContactBy.DoNotContact)
        {
            request.FirstName = customerCare.Firstname;
            request.LastName = customerCare.Lastname;
            if (request.ContactBy == ContactBy.Email)
            {
                request.Email = customerCare.Email;
            }
            else
            {
                request.PhoneNumber = customerCare.Phone;
            }
        }


        request.AccountEmail = customerCare.AccountEmail;
        request.Source = SourceType.MeetDM;
        request.Version = AppStrings.ContactUsVersion;

        return request;
    }
}
