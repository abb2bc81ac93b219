using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Application;
using OBDATEC.Mobile.CX.Maui.Services.Cache;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Permission;
using OBDATEC.Mobile.CX.Maui.Validations;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.Location;
using IImage = Microsoft.Maui.Graphics.IImage;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.More.ContactCustomerCare;

/// <summary>
/// Represents the view model for the "Your Experience" screen in the Contact Customer Care section.
/// </summary>
public partial class YourExperienceViewModel : BaseViewModel
{
    /// <summary>
    /// The cache state service used for managing data caching operations.
    /// </summary>
    private readonly ICacheStateService cacheStateService;

    /// <summary>
    /// The permission provider to retrieve the location and camera permission
    /// </summary>
    private readonly IPermissionProvider permissionsProvider;

    /// <summary>
    /// The application service used to retrieve the problem categories.
    /// </summary>
    private readonly IApplicationService applicationService;

    /// <summary>
    /// The maximum allowed file size for uploads, in megabytes (MB).
    /// </summary>
    private double AllowdFileSize { get; } = 5;

    /// <summary>
    /// List of contact us problem categories
    /// </summary>
    private List<ContactUsProblemCategory> contactUsProblemCategories;

    /// <summary>
    /// Title text
    /// </summary>
    [ObservableProperty]
    private string titleText;

    /// <summary>
    /// This flag will identify that the flow is for update your experience
    /// </summary>
    [ObservableProperty]
    private bool isForUpdate;

    /// <summary>
    /// This flag will identify to hide the addtional contorls for the update
    /// </summary>
    [ObservableProperty]
    private bool hideControlsForUpdate;

    /// <summary>
    /// Selected topic by the user for the contact customer care
    /// </summary>
    private readonly TopicType selectedTopic;

    /// <summary>
    /// Gets or sets your topic text.
    /// </summary>
    [ObservableProperty]
    private string yourTopicText;

    /// <summary>
    /// Gets or sets the text for header text
    /// </summary>
    [ObservableProperty]
    private string yourTopicExperienceHeaderText;

    /// <summary>
    /// Gets or sets flag for is selected topic is for problem
    /// </summary>
    [ObservableProperty]
    private bool isProblemTopic;

    /// <summary>
    /// Gets or sets flag for is selected topic is for problem with guest user we need to provide the email explicitly
    /// </summary>
    [ObservableProperty]
    private bool isProblemTopicWithGuestUser;

    /// <summary>
    /// Location object for last visited data.
    /// </summary>
    [ObservableProperty]
    private OBDATEC.Mobile.CX.Dtos.Location location;

    /// <summary>
    /// Gets or sets flag for location selected or not.
    /// </summary>
    [ObservableProperty]
    private bool isLocationExist;

    /// <summary>
    /// Gets or sets flag for visited detail visbiled
    /// </summary>
    [ObservableProperty]
    private bool isVisitedVisibled;

    /// <summary>
    /// Gets or sets last visited text.
    /// </summary>
    [ObservableProperty]
    public string lastVisited;

    /// <summary>
    /// Store image info until the ticket is not created
    /// </summary>
    private ImageInfo ImageInfo;

    /// <summary>
    /// Gets or sets location address.
    /// </summary>
    [ObservableProperty]
    private string locationAddress;

    /// <summary>
    /// Gets or sets flag for display problem categories
    /// </summary>
    [ObservableProperty]
    private bool shouldDisplayProblemCategories;

    /// <summary>
    /// Gets or sets list of problem categories for a selected topic
    /// </summary>
    [ObservableProperty]
    private List<ContactUsProblemCategory> problemCategories;

    /// <summary>
    /// Gets or sets flag for user has selected at least single problem category.
    /// </summary>
    [ObservableProperty]
    private bool hasUserSelectedProblemCategory;

    /// <summary>
    /// Gets or sets text for experience desctription
    /// </summary>
    [ObservableProperty]
    private string yourTopicExperienceDescriptionText;

    /// <summary>
    /// Gets or sets the flag to show or hide the text for experience description
    /// </summary>
    [ObservableProperty]
    private bool showYourTopicExperienceDescriptionText;

    /// <summary>
    /// Gets or sets your experience text.
    /// </summary>
    [ObservableProperty]
    private ValidatableObject<string> experienceText;

    /// <summary>
    /// Gets or sets flag for is image attached
    /// </summary>
    [ObservableProperty]
    private bool isImageAttached;

    /// <summary>
    /// Gets or sets flag for is image not attached
    /// </summary>
    [ObservableProperty]
    private bool noImageAttached;

    /// <summary>
    /// Gets or sets image source for attached image
    /// </summary>
    [ObservableProperty]
    private ImageSource imageFile;

    /// <summary>
    /// Gets or sets flag for is image error occurred
    /// </summary>
    [ObservableProperty]
    private bool isImageError;

    /// <summary>
    /// Gets or sets email text.
    /// </summary>
    [ObservableProperty]
    private ValidatableObject<string> email;

    /// <summary>
    /// Gets or sets button text
    /// </summary>
    [ObservableProperty]
    private string buttonText;

    /// <summary>
    /// Gets or sets flag for button enable/disable
    /// </summary>
    [ObservableProperty]
    private bool isButtonDisabled;

    /// <summary>
    /// After the selection sub topic screen, we will get one more property as next screen to navigate.
    /// </summary>
    private readonly CustomerCare customerCare;

    /// <summary>
    /// for some dialogs error messages!
    /// </summary>
    private readonly List<IDialogItem> dialogItems;

    /// <summary>
    /// Constructor initializes the YourExperienceViewModel class with the provided dependencies.
    /// </summary>
    /// <param name="applicationService">The application service used for application-related operations.</param>
    /// <param name="cacheStateService">The cache state service for managing cache state operations.</param>
    /// <param name="permissionsProvider">The permission provider used to check and request permissions.</param>
    /// <param name="customerCare">The customer care data collected in the flow.</param>
    public YourExperienceViewModel(IApplicationService applicationService, ICacheStateService cacheStateService, IPermissionProvider permissionsProvider, CustomerCare customerCare)
    {
        this.applicationService = applicationService;

        this.cacheStateService = cacheStateService;
        this.permissionsProvider = permissionsProvider;
        // The cache service calls LoadDataAsync itself, first with cached data and then from
        // remote, so the categories list can be replaced after the screen has shown.
        this.cacheStateService.InternalLoadAsync = LoadDataAsync;
        this.cacheStateService.SetIsBusyAsync = SetIsBusyAsync;
        // With CatchExceptions set, a failing cache or remote load should not stop
        // InitializeAsync; the screen then shows without problem categories.
        this.cacheStateService.CatchExceptions = true;

        this.customerCare = customerCare;
        // Casting through object to TopicType has no fallback: a null customerCare or
        // SelectedTopic makes this line throw during construction.
        selectedTopic = (TopicType)this.customerCare?.SelectedTopic?.Value;

        dialogItems = [
            new DialogButtonItem
                {
                    Title = AppStrings.OkGotIt
                }];

        PopulateHeader();
        InitValidatableObjects();
    }

    /// <summary>
    /// Initializes the asynchronous operation to initialize the view model.
    /// </summary>
    /// <returns>A task representing the asynchronous operation.</returns>
    public override async Task InitializeAsync()
    {
        IsProblemTopic = customerCare.IsProblemTopic;
        // The cached load is awaited so contactUsProblemCategories is filled before
        // GetProblemCategories runs. The remote refresh below is not awaited; LoadDataAsync
        // filters its result when it arrives, if the cache gave no categories to show.
        await cacheStateService.LoadFromCacheAsync();

        cacheStateService.LoadFromRemoteInBackground();

        IsForUpdate = customerCare.IsForUpdate;
        // HideControlsForUpdate is true only in the new flow, so the extra controls show when
        // creating feedback and are hidden when updating.
        HideControlsForUpdate = !IsForUpdate;

        if (IsForUpdate)
        {
            UpdateFlow();
        }
        else
        {
            StartNewFlow();
        }

        // This must run after UpdateFlow or StartNewFlow, because RefreshData sets
        // ShouldDisplayProblemCategories, which GetProblemCategories checks first.
        GetProblemCategories();

        // Button state depends on the restored text, email and preselected categories, so it is
        // computed last.
        UpdateContinueButtonStatus();
    }

    /// <summary>
    /// Asynchronously load data for the problem categories into the cache
    /// </summary>
    private async Task LoadDataAsync(bool fromCache)
    {
        try
        {
            contactUsProblemCategories = await applicationService.GetContactUsProblemCategoriesAsync(fromCache);
            if (!fromCache && ProblemCategories is null)
            {
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    GetProblemCategories();
                    HasUserSelectedProblemCategory = ProblemCategories?.Any(x => x.IsSelected) ?? false;
                    UpdateContinueButtonStatus();
                });
            }
        }
        catch (System.Exception e)
        {
            await ExceptionHandler.HandleExceptionAsync(e, ScreenName);
        }
    }

    /// <summary>
    /// Represents the command to select problem category.
    /// </summary>
    [RelayCommand]
    private void SelectProblemCategory(ContactUsProblemCategory problemCategory)
    {
        // The IsSelected flags are read again from the whole list rather than from the tapped
        // item, so selecting and deselecting both give the right result.
        HasUserSelectedProblemCategory = ProblemCategories?.Any(x => x.IsSelected) ?? false;
        UpdateContinueButtonStatus();
    }

    /// <summary>
    /// Represents the command to upload the file.
    /// </summary>
    [RelayCommand]
    private async Task UploadFileAsync()
    {
        // All three permissions are needed because one action sheet offers both gallery and
        // camera, and the code does not know in advance which the user will pick.
        PermissionStatus cameraStatus = await permissionsProvider.CheckCameraPermissionAsync(),
                         storageStatus = await permissionsProvider.CheckStoragePermissionAsync(),
                         photoStatus = await permissionsProvider.CheckPhotoPermissionAsync();

        if (cameraStatus != PermissionStatus.Granted ||
            storageStatus != PermissionStatus.Granted ||
            photoStatus != PermissionStatus.Granted)
        {
            // The keys requested here must match the keys read back below; a missing key leaves
            // that status at its default, which is not Granted.
            Dictionary<string, PermissionStatus> results = await permissionsProvider.RequestPermissionsAsync(new List<string> { "Photos",
                                                                                                                                  "StorageWrite",
                                                                                                                                  "Camera" });
            // An empty result keeps the statuses from the checks above, so the user is sent to the
            // settings alert below.
            if (results.Any())
            {
                results.TryGetValue("Camera", out cameraStatus);
                results.TryGetValue("StorageWrite", out storageStatus);
                results.TryGetValue("Photos", out photoStatus);
            }
        }

        if (cameraStatus == PermissionStatus.Granted &&
            storageStatus == PermissionStatus.Granted &&
            photoStatus == PermissionStatus.Granted)
        {
            string action = await ActionSheetService.DisplayActionSheetAsync(null,
                                                                             null,
                                                                             null,
                                                                             [AppStrings.ChoosePhoto,
                                                                              AppStrings.TakePhoto
                                                                             ]);

            if (action == AppStrings.ChoosePhoto)
            {
                ImageInfo = await PickPhotoAsync();
            }
            else if (action == AppStrings.TakePhoto)
            {
                ImageInfo = await TakePhotoAsync();
            }
            else
            {
                // Dismissing the action sheet leaves the current attachment and flags unchanged.
                return;
            }

            // A rejected or cancelled pick replaces ImageInfo with null, so any image attached
            // earlier is dropped here.
            IsImageAttached = ImageInfo != null;
            NoImageAttached = !IsImageAttached;
            if (IsImageAttached)
            {
                // The error flag is cleared only after a good image; a failed pick leaves
                // IsImageError set by PickPhotoAsync.
                IsImageError = false;
                ImageFile = ImageSource.FromFile(ImageInfo.Path);
            }
        }
        else
        {
            await ShowPermissionAlertAsync(AppStrings.PhotoCameraPermissionDeniedHeading,
                                        AppStrings.PhotoCameraPermissionDeniedMessage);
        }
    }

    /// <summary>
    /// Pick photo from the photo gallery.
    /// </summary>
    /// <returns>Image info</returns>
    private async Task<ImageInfo?> PickPhotoAsync()
    {
        ImageInfo imageInfo = null;
        try
        {
            FileResult result = await MediaPicker.Default.PickPhotoAsync();

            if (result is not null)
            {
                string imageExtension = string.Empty;
                if (!string.IsNullOrWhiteSpace(result.FileName))
                {
                    // The extension is lowercased and loses its dot, so "Photo.JPG" becomes "jpg"
                    // and matches ValidFormat.
                    imageExtension = Path.GetExtension(result.FileName)?.TrimStart('.').ToLowerInvariant();
                }

                // Load the bytes of the image so we can check the size and validate the file extension
                byte[] imageBytes = await File.ReadAllBytesAsync(result.FullPath);
                // Size is measured from the bytes read, so a 6,291,456-byte file gives 6.0 MB and
                // is rejected against the 5 MB limit.
                double fileSize = ConvertBytesToMegabytes(imageBytes.Length);

                // clear the array to free up the memory
                System.Array.Clear(imageBytes, 0, imageBytes.Length);

                // Check image if invalid then return empty image info
                if ((!string.IsNullOrWhiteSpace(imageExtension) && !ValidFormat.Contains(imageExtension)) || fileSize > AllowdFileSize)
                {
                    IsImageError = true;
                    // imageInfo is still null here, so the caller sees a rejected image the same
                    // way as a cancelled pick.
                    return imageInfo;
                }
                imageInfo = new ImageInfo
                {
                    Path = result.FullPath,
                    Filename = result.FileName,
                    DirectoryPath = result.FullPath,
                    IsPickFormPhotoGallary = true
                };
            }
            else
            {
                // Cancelling the gallery clears the preview image, but the caller also replaces
                // ImageInfo with null.
                ImageFile = null;
            }
        }
        catch (System.Exception exp)
        {
            // Errors are shown in a dialog and the method then returns null, so the attachment
            // flags drop to "no image".
            await Dialog.ShowAlertAsync(dialogItems, "Error", exp.Message);
        }

        return imageInfo;
    }

    /// <summary>
    /// Valid files of image require for the Customer Care
    /// </summary>
    private List<string> ValidFormat => ["jpg", "jpeg", "png", "heic"];

    /// <summary>
    /// Convert bytes to megabytes.
    /// </summary>
    /// <param name="bytes"></param>
    /// <returns></returns>
    private double ConvertBytesToMegabytes(long bytes)
    {
        // Uses 1024 × 1024 bytes per MB, so 5,242,880 bytes is exactly 5.0 MB and still passes the
        // "greater than" check.
        return bytes / (1024.0 * 1024.0);
    }

    /// <summary>
    /// Take photo from the camera
    /// </summary>
    /// <returns></returns>
    private async Task<ImageInfo?> TakePhotoAsync()
    {
        try
        {
            FileResult photo = await MediaPicker.Default.CapturePhotoAsync();

            if (photo is not null)
            {
                // The photo is written to the cache directory under its own file name, so a second
                // capture with the same name overwrites the first.
                string completeFilePath = Path.Combine(FileSystem.Current.CacheDirectory, photo.FileName);

                await using Stream stream = await photo.OpenReadAsync();
                using IImage nativeImage = Microsoft.Maui.Graphics.Platform.PlatformImage.FromStream(stream);

                // Halving each side gives a quarter of the pixels; for example, 4000×3000 becomes
                // 2000×1500. Captured photos are not checked against the 5 MB limit.
                IImage image = nativeImage.Resize(nativeImage.Width / 2, nativeImage.Height / 2);

                // File.OpenWrite does not truncate, so if a longer file already has this name, its
                // leftover bytes stay after the new JPEG.
                await using FileStream outputStream = File.OpenWrite(completeFilePath);
                // Whatever the source format, the result is JPEG at quality 0.92, which matches a
                // format in ValidFormat.
                await image.SaveAsync(outputStream, ImageFormat.Jpeg, 0.92f);

                return new ImageInfo
                {
                    Path = completeFilePath,
                    Filename = photo.FileName,
                    DirectoryPath = FileSystem.Current.CacheDirectory
                };
            }
            return null;
        }
        catch (System.Exception exp)
        {
            await Dialog.ShowAlertAsync(dialogItems, "Error", exp.Message);
            return null;
        }
    }

    /// <summary>
    /// Represents the command to remove image.
    /// </summary>
    [RelayCommand]
    private void RemoveImage()
    {
        IsImageAttached = false;
        NoImageAttached = !IsImageAttached;

        // Only camera photos live in the app cache and belong to the app; gallery files are never
        // deleted. A null ImageInfo compares as not false, so nothing is deleted.
        if (ImageInfo?.IsPickFormPhotoGallary == false)
        {
            string filePath = ImageInfo.Path;
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
        }
        // ImageFile is not cleared here; the view is expected to hide it using IsImageAttached.
        ImageInfo = null;
    }

    /// <summary>
    /// Command to handle the "Continue" button click event and navigate to the next step.
    /// </summary>
    [RelayCommand]
    private async Task ContinueAsync()
    {
        if (!ValidateExpericeneText())
        {
            return;
        }

        // The button is disabled while navigating so a double tap cannot push the next page twice.
        // It is re-enabled only after navigation returns.
        IsButtonDisabled = true;
        // Is it user is logged in then use the email to the user account
        // Is it user is not logged in but the selected topic type is problem then use the email from the filed
        customerCare.Experience = ExperienceText.Value;
        // A guest reporting a problem gives the email typed on this screen. Otherwise the
        // signed-in user's email is used, or an empty string if there is none.
        customerCare.AccountEmail = IsProblemTopicWithGuestUser ? Email.Value : SecurityContext?.User?.Email ?? string.Empty;
        customerCare.ImageInfo = ImageInfo;
        // Only selected categories are stored; a null list stays null when categories were not
        // loaded.
        customerCare.SelectedProblemCategories = ProblemCategories?.Where(x => x.IsSelected).ToList();
        customerCare.IsImageAttached = IsImageAttached;
        customerCare.Experience = ExperienceText.Value;

        await NavigateToNextStepAsync();
        IsButtonDisabled = false;
    }

    /// <summary>
    /// Represents the command to validate experience text.
    /// </summary>
    [RelayCommand]
    private void ValidateExperienceText()
    {
        ValidateExpericeneText();
        UpdateContinueButtonStatus();
    }

    /// <summary>
    /// Represents the command to validate email text.
    /// </summary>
    [RelayCommand]
    private void ValidateEmailText()
    {
        Email.Validate();
        UpdateContinueButtonStatus();
    }

    /// <summary>
    /// Starts a new flow for the "Your Experience" screen.
    /// </summary>
    private void StartNewFlow()
    {
        TitleText = AppStrings.ContactUsTitle;
        ButtonText = AppStrings.ContinueButtonText;
        YourTopicText = customerCare.SelectedTopic?.Value.ToString();
        RefreshData();
    }
    /// <summary>
    /// Updates the flow for the screen in case of edit then if the user click on the edit experience text.
    /// </summary>
    private void UpdateFlow()
    {
        TitleText = AppStrings.UpdateYourExperienceTitle;
        ButtonText = AppStrings.UpdateText;
        RefreshData();
    }

    /// <summary>
    /// Populates the header (topic description label) based on the selected topic.
    /// </summary>
    private void PopulateHeader()
    {
        YourTopicText = selectedTopic.ToString();
        // The topic enum name is put straight into the sentence, lowercased, so the wording
        // depends on how the enum members are named.
        string yourTopicDescriptionText = $"Please tell us about your {selectedTopic.ToString().ToLowerInvariant()} in detail.";
        // Topics not listed here leave the header and description text unset.
        switch (selectedTopic)
        {
            case TopicType.Treatment:
            case TopicType.Helpwithanorder:
                YourTopicExperienceHeaderText = selectedTopic.ToString() ?? "";
                YourTopicExperienceDescriptionText = yourTopicDescriptionText;
                ShowYourTopicExperienceDescriptionText = true;
                break;
            case TopicType.Other:
                YourTopicExperienceHeaderText = yourTopicDescriptionText;
                YourTopicExperienceDescriptionText = string.Empty;
                ShowYourTopicExperienceDescriptionText = false;
                break;
        }
    }

    /// <summary>
    /// Validates experience text.
    /// </summary>
    /// <returns>True if experience textis valid. Returns false otherwise.</returns>
    private bool ValidateExpericeneText()
    {
        return ExperienceText.Validate();
    }

    /// <summary>
    /// Initializes Experience text.
    /// </summary>
    private void InitValidatableObjects()
    {
        ExperienceText = new ValidatableObject<string>();
        ExperienceText.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = AppStrings.EmptyFiledErrorMessage });

        Email = new ValidatableObject<string>();
        Email.Validations.Add(new EmailRule { ValidationMessage = AppStrings.InvalidEmailAddress });
    }

    /// <summary>
    /// The apply query attributes.
    /// </summary>
    /// <param name="query">
    /// The query.
    /// </param>
    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // The cast throws if the value under this key is not a UnitLocationService.
        if (query is not null && query.TryGetValue("UnitLocationService", out object locationObject))
        {
            Location = ((UnitLocationService)locationObject).Location;
        }

        // The query is cleared so the same attributes are not applied again when the page is shown
        // again.
        query?.Clear();
        base.ApplyQueryAttributes(query);
    }

    /// <summary>
    /// Refresh data from the service.
    /// </summary>
    public void RefreshData()
    {
        HandleLocationView();

        // IsProblemTopic must already be set, so InitializeAsync assigns it before any flow calls
        // RefreshData.
        IsProblemTopicWithGuestUser = !SecurityContext.IsSessionValid && IsProblemTopic;
        //Attach the previously filled data
        ExperienceText.Value = customerCare.Experience;
        IsImageAttached = customerCare.IsImageAttached;
        NoImageAttached = !IsImageAttached;
        if (customerCare.IsImageAttached)
        {
            ImageInfo = customerCare.ImageInfo;
            // This assumes ImageInfo is not null whenever IsImageAttached is true in the saved
            // data.
            ImageFile = ImageSource.FromFile(ImageInfo.Path);
        }

        if (IsProblemTopicWithGuestUser)
        {
            Email.Value = customerCare.AccountEmail;
        }

        ShouldDisplayProblemCategories = customerCare.IsProblemTopic;
    }

    /// <summary>
    /// Returns string of the Visited date.
    /// </summary>
    private string GetVisitedDate => customerCare.VisitedDate.Value.ToString("MMMM dd, yyyy");

    /// <summary>
    /// Get the list of problem categories
    /// </summary>
    private void GetProblemCategories()
    {
        if (!ShouldDisplayProblemCategories)
        {
            // Not required to update the problem categories
            return;
        }

        if (contactUsProblemCategories?.Any() != true)
        {
            //not found any problem categories
            return;
        }

        // Both null and false count as not ordered online, so only categories that do not require
        // online ordering are offered.
        if (customerCare.WasOnlineOrder != true)
        {
            //If user has not ordered online then we need to filter the problem categories
            //Which one does not require online ordering
            ProblemCategories = contactUsProblemCategories.Where(x => x.RequiresOnlineOrdering == false).ToList();
        }
        else
        {
            ProblemCategories = contactUsProblemCategories;
        }

        // Preselect the options which are previously selected by the user from the screen
        if (customerCare.SelectedProblemCategories != null)
        {
            // Remove the options from selected list which are not available in the ProblemCategories list
            if (customerCare.SelectedProblemCategories?.Count > 0)
            {
                // Stale selections are dropped from the shared customerCare list itself, so later
                // steps never submit a category the user can no longer see.
                customerCare.SelectedProblemCategories.RemoveAll(x => !ProblemCategories.Any(y => y.Value == x.Value));

                foreach (ContactUsProblemCategory problem in ProblemCategories)
                {
                    // Items are matched by Value, not by reference, because the stored selection
                    // may hold objects from an earlier list.
                    if (customerCare.SelectedProblemCategories.Where(x => x.Value == problem.Value).FirstOrDefault() is not null)
                    {
                        problem.IsSelected = true;
                    }
                }

                // This runs only when restoring earlier selections; otherwise the flag keeps its
                // value until the user selects a category.
                HasUserSelectedProblemCategory = ProblemCategories?.Any(x => x.IsSelected) ?? false;
            }
        }
    }

    /// <summary>
    /// Maintains view visibility 
    /// </summary>
    private void HandleLocationView()
    {
        IsLocationExist = customerCare.IsLocationSelected && Location != null;
        IsVisitedVisibled = IsProblemTopic;

        string visited = string.Empty;
        // The visit line always starts with one label, so visited is never empty when the checks
        // below run.
        if (customerCare.WasOnlineOrder.GetValueOrDefault())
        {
            visited += AppStrings.OrderedOnline;
        }
        else
        {
            visited += AppStrings.Visited;
        }

        if (IsLocationExist)
        {
            LocationAddress = $"{Location.LocationName}\n{Location.GetFormatedLocationAddress()}";
            if (IsVisitedVisibled)
            {
                visited += string.IsNullOrEmpty(visited) ? GetVisitedDate : string.Concat("\n", GetVisitedDate);

                if (!string.IsNullOrEmpty(customerCare.SelectedTimeValue?.Title))
                {
                    visited += $"\n{customerCare.SelectedTimeValue.Title}";
                }
                if (!string.IsNullOrEmpty(customerCare.SelectedPickupValue?.Title))
                {
                    visited += $"\n{customerCare.SelectedPickupValue.Title}";
                }
            }
        }
        else
        {
            LocationAddress = AppStrings.NoneSelected;
            if (IsVisitedVisibled)
            {
                // With no location, the pickup value is added only when one was chosen.
                if (!string.IsNullOrEmpty(customerCare.SelectedPickupValue?.Title))
                {
                    visited += string.IsNullOrEmpty(visited) ? customerCare.SelectedPickupValue.Title : string.Concat('\n', customerCare.SelectedPickupValue.Title);
                }
            }
        }
        LastVisited = visited;
    }

    /// <summary>
    /// The show permission alert async.
    /// </summary>
    /// <param name="title">
    /// The title.
    /// </param>
    /// <param name="message">
    /// The message.
    /// </param>
    /// <returns>
    /// The <see cref="Task"/>.
    /// </returns>
    private async Task ShowPermissionAlertAsync(string title, string message)
    {
        List<IDialogItem> items = [new DialogButtonItem
                                 {
                                    ButtonAction = () => permissionsProvider.OpenAppSettings(),
                                    Title = AppStrings.Settings,
                                    IsAutoDismiss = true,
                                    IsDefault = true
                                 },
                             new DialogButtonItem
                             {
                                 Title = AppStrings.CancelButton,
                                 IsAutoDismiss = true
                             }];

        await Dialog.ShowAlertAsync(items, title, message);
    }

    /// <summary>
    /// Updates the Continue Button status.
    /// </summary>
    private void UpdateContinueButtonStatus()
    {
        // With categories shown, at least one category must be selected as well as valid text and
        // email.
        IsButtonDisabled = ShouldDisplayProblemCategories ? !(IsExperienceTextAndEmailValid() && HasUserSelectedProblemCategory) : !IsExperienceTextAndEmailValid();
    }

    /// <summary>
    /// Checks if input are valid.
    /// </summary>
    /// <returns>True if input is valid. Returns false otherwise.</returns>
    private bool IsExperienceTextAndEmailValid()
    {
        // Validate has side effects and shows error messages, so calling this marks the fields it checks.
        // Email is asked for (and shown) only for a guest's problem; otherwise Continue takes the account's.
        return ExperienceText.Validate() && (!IsProblemTopicWithGuestUser || Email.Validate());
    }

    /// <summary>
    /// Check next navigate step
    /// </summary>
    /// <returns></returns>
    private async Task NavigateToNextStepAsync()
    {
        if (IsForUpdate)
        {
            // An update that must change the categories goes on to feedback submission with no
            // location; otherwise the edited values are already saved on the shared customerCare,
            // and the screen simply returns.
            if (customerCare.MustUpdateProblemCategories)
            {
                await Navigation.NavigateToAsync("SubmitFeedbackViewModel", new CustomerCareContext() { Location = null }, true);
            }
            else
            {
                await Navigation.PopAsync();
            }
        }
        else
        {
            await Navigation.NavigateToAsync("ShareContactInformationViewModel", new CustomerCareContext() { Location = Location, CustomerCare = customerCare }, true);
        }
    }
}
