/*
 * Supplies the ShareContactInformationView page with static read, write and source functions for
 * each view-model path its bindings use. Each path gets a getter that returns the current value
 * paired with a success flag, and usually a setter that writes back to the view model. Most paths
 * also get one or more functions that return the object owning each hop of the path. Every
 * function takes the view model as a nullable argument, so a getter called with null yields a
 * default tuple and a setter does nothing. Command paths are read-only: they have getters and no
 * setters, while the validated fields FirstName, LastName and PhoneNumber expose both the field
 * object and its inner Value.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.More.ContactCustomerCare;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.More.ContactCustomerCare;

public partial class ShareContactInformationView : BaseContentPage
{
    /// <summary>
    /// Reads the view model into a local once and returns (HideControlsForUpdate, true); with a
    /// null view model it returns default, which is (false, false), so a caller must look at the
    /// second element, not the boolean itself, to tell a real false from a missing view model.
    /// </summary>
    private static (bool HideControlsForUpdate, bool CanWrite) GetHideControlsForUpdate(ShareContactInformationViewModel? viewModel) { ShareContactInformationViewModel? local = viewModel; return local is not null ? (local.HideControlsForUpdate, true) : default; }
    /// <summary>
    /// Writes only when a view model is present; a null argument makes the call a silent no-op
    /// rather than an exception, so a value written while no view model is attached is dropped.
    /// </summary>
    private static void SetHideControlsForUpdate(ShareContactInformationViewModel? viewModel, bool value) { ShareContactInformationViewModel? local = viewModel; if (local is not null) local.HideControlsForUpdate = value; }
    /// <summary>
    /// Returns the view model itself as the object that owns HideControlsForUpdate; the
    /// null-forgiving operator only silences the compiler, so a null argument comes back as null
    /// rather than throwing. The same pattern repeats for every top-level property below.
    /// </summary>
    private static object HideControlsForUpdateSource(ShareContactInformationViewModel? viewModel) => viewModel!;
    /// <summary>
    /// For string paths the default tuple is (null, false), so a missing view model yields a null
    /// TitleText even though the tuple element is declared non-nullable; only the flag marks it as
    /// absent.
    /// </summary>
    private static (string TitleText, bool CanWrite) GetTitleText(ShareContactInformationViewModel? viewModel) { ShareContactInformationViewModel? local = viewModel; return local is not null ? (local.TitleText, true) : default; }
    private static void SetTitleText(ShareContactInformationViewModel? viewModel, string value) { ShareContactInformationViewModel? local = viewModel; if (local is not null) local.TitleText = value; }
    private static object TitleTextSource(ShareContactInformationViewModel? viewModel) => viewModel!;
    private static (string YourTopicText, bool CanWrite) GetYourTopicText(ShareContactInformationViewModel? viewModel) { ShareContactInformationViewModel? local = viewModel; return local is not null ? (local.YourTopicText, true) : default; }
    private static void SetYourTopicText(ShareContactInformationViewModel? viewModel, string value) { ShareContactInformationViewModel? local = viewModel; if (local is not null) local.YourTopicText = value; }
    private static object YourTopicTextSource(ShareContactInformationViewModel? viewModel) => viewModel!;
    private static (string LocationAddress, bool CanWrite) GetLocationAddress(ShareContactInformationViewModel? viewModel) { ShareContactInformationViewModel? local = viewModel; return local is not null ? (local.LocationAddress, true) : default; }
    private static void SetLocationAddress(ShareContactInformationViewModel? viewModel, string value) { ShareContactInformationViewModel? local = viewModel; if (local is not null) local.LocationAddress = value; }
    private static object LocationAddressSource(ShareContactInformationViewModel? viewModel) => viewModel!;
    /// <summary>
    /// Boolean flags such as IsVisitedVisibled follow the HideControlsForUpdate pattern: a missing
    /// view model reads as false with a false success flag, and the setter ignores writes in that
    /// case.
    /// </summary>
    private static (bool IsVisitedVisibled, bool CanWrite) GetIsVisitedVisibled(ShareContactInformationViewModel? viewModel) { ShareContactInformationViewModel? local = viewModel; return local is not null ? (local.IsVisitedVisibled, true) : default; }
    private static void SetIsVisitedVisibled(ShareContactInformationViewModel? viewModel, bool value) { ShareContactInformationViewModel? local = viewModel; if (local is not null) local.IsVisitedVisibled = value; }
    private static object IsVisitedVisibledSource(ShareContactInformationViewModel? viewModel) => viewModel!;
    /// <summary>
    /// LastVisited is passed through as a plain string; no formatting or parsing happens in these
    /// functions, so the getter returns exactly what the view model property returns.
    /// </summary>
    private static (string LastVisited, bool CanWrite) GetLastVisited(ShareContactInformationViewModel? viewModel) { ShareContactInformationViewModel? local = viewModel; return local is not null ? (local.LastVisited, true) : default; }
    private static void SetLastVisited(ShareContactInformationViewModel? viewModel, string value) { ShareContactInformationViewModel? local = viewModel; if (local is not null) local.LastVisited = value; }
    private static object LastVisitedSource(ShareContactInformationViewModel? viewModel) => viewModel!;
    private static (string YourTopicExperienceHeaderText, bool CanWrite) GetYourTopicExperienceHeaderText(ShareContactInformationViewModel? viewModel) { ShareContactInformationViewModel? local = viewModel; return local is not null ? (local.YourTopicExperienceHeaderText, true) : default; }
    private static void SetYourTopicExperienceHeaderText(ShareContactInformationViewModel? viewModel, string value) { ShareContactInformationViewModel? local = viewModel; if (local is not null) local.YourTopicExperienceHeaderText = value; }
    private static object YourTopicExperienceHeaderTextSource(ShareContactInformationViewModel? viewModel) => viewModel!;
    private static (string YourTopicExperienceDescriptionText, bool CanWrite) GetYourTopicExperienceDescriptionText(ShareContactInformationViewModel? viewModel) { ShareContactInformationViewModel? local = viewModel; return local is not null ? (local.YourTopicExperienceDescriptionText, true) : default; }
    private static void SetYourTopicExperienceDescriptionText(ShareContactInformationViewModel? viewModel, string value) { ShareContactInformationViewModel? local = viewModel; if (local is not null) local.YourTopicExperienceDescriptionText = value; }
    private static object YourTopicExperienceDescriptionTextSource(ShareContactInformationViewModel? viewModel) => viewModel!;
    private static (bool ShowYourTopicExperienceDescriptionText, bool CanWrite) GetShowYourTopicExperienceDescriptionText(ShareContactInformationViewModel? viewModel) { ShareContactInformationViewModel? local = viewModel; return local is not null ? (local.ShowYourTopicExperienceDescriptionText, true) : default; }
    private static void SetShowYourTopicExperienceDescriptionText(ShareContactInformationViewModel? viewModel, bool value) { ShareContactInformationViewModel? local = viewModel; if (local is not null) local.ShowYourTopicExperienceDescriptionText = value; }
    private static object ShowYourTopicExperienceDescriptionTextSource(ShareContactInformationViewModel? viewModel) => viewModel!;
    private static (string ExperienceText, bool CanWrite) GetExperienceText(ShareContactInformationViewModel? viewModel) { ShareContactInformationViewModel? local = viewModel; return local is not null ? (local.ExperienceText, true) : default; }
    private static void SetExperienceText(ShareContactInformationViewModel? viewModel, string value) { ShareContactInformationViewModel? local = viewModel; if (local is not null) local.ExperienceText = value; }
    private static object ExperienceTextSource(ShareContactInformationViewModel? viewModel) => viewModel!;
    private static (bool IsAttachedImageVisible, bool CanWrite) GetIsAttachedImageVisible(ShareContactInformationViewModel? viewModel) { ShareContactInformationViewModel? local = viewModel; return local is not null ? (local.IsAttachedImageVisible, true) : default; }
    private static void SetIsAttachedImageVisible(ShareContactInformationViewModel? viewModel, bool value) { ShareContactInformationViewModel? local = viewModel; if (local is not null) local.IsAttachedImageVisible = value; }
    private static object IsAttachedImageVisibleSource(ShareContactInformationViewModel? viewModel) => viewModel!;
    /// <summary>
    /// The ImageSource path carries a MAUI ImageSource object; with no view model the getter yields
    /// (null, false), and the setter stores whatever object it is given, null included, when a view
    /// model is present.
    /// </summary>
    private static (Microsoft.Maui.Controls.ImageSource ImageSource, bool CanWrite) GetImageSource(ShareContactInformationViewModel? viewModel) { ShareContactInformationViewModel? local = viewModel; return local is not null ? (local.ImageSource, true) : default; }
    private static void SetImageSource(ShareContactInformationViewModel? viewModel, Microsoft.Maui.Controls.ImageSource value) { ShareContactInformationViewModel? local = viewModel; if (local is not null) local.ImageSource = value; }
    private static object ImageSourceSource(ShareContactInformationViewModel? viewModel) => viewModel!;
    private static (bool IsLocationExist, bool CanWrite) GetIsLocationExist(ShareContactInformationViewModel? viewModel) { ShareContactInformationViewModel? local = viewModel; return local is not null ? (local.IsLocationExist, true) : default; }
    private static void SetIsLocationExist(ShareContactInformationViewModel? viewModel, bool value) { ShareContactInformationViewModel? local = viewModel; if (local is not null) local.IsLocationExist = value; }
    private static object IsLocationExistSource(ShareContactInformationViewModel? viewModel) => viewModel!;
    /// <summary>
    /// Only the list reference as a whole is read or replaced here; changes to individual
    /// SelectItem entries pass through none of these functions.
    /// </summary>
    private static (System.Collections.Generic.List<OBDATEC.Mobile.CX.Maui.Models.SelectItem> ContactOptions, bool CanWrite) GetContactOptions(ShareContactInformationViewModel? viewModel) { ShareContactInformationViewModel? local = viewModel; return local is not null ? (local.ContactOptions, true) : default; }
    private static void SetContactOptions(ShareContactInformationViewModel? viewModel, System.Collections.Generic.List<OBDATEC.Mobile.CX.Maui.Models.SelectItem> value) { ShareContactInformationViewModel? local = viewModel; if (local is not null) local.ContactOptions = value; }
    private static object ContactOptionsSource(ShareContactInformationViewModel? viewModel) => viewModel!;
    private static (bool IsContactFormVisible, bool CanWrite) GetIsContactFormVisible(ShareContactInformationViewModel? viewModel) { ShareContactInformationViewModel? local = viewModel; return local is not null ? (local.IsContactFormVisible, true) : default; }
    private static void SetIsContactFormVisible(ShareContactInformationViewModel? viewModel, bool value) { ShareContactInformationViewModel? local = viewModel; if (local is not null) local.IsContactFormVisible = value; }
    private static object IsContactFormVisibleSource(ShareContactInformationViewModel? viewModel) => viewModel!;
    /// <summary>
    /// Commands are exposed read-only: a getter and a source function but no setter, so a binding
    /// on this path can only pull the command from the view model. With no view model the getter
    /// returns (null, false).
    /// </summary>
    private static (CommunityToolkit.Mvvm.Input.IRelayCommand ValidateFirstNameTextCommand, bool CanWrite) GetValidateFirstNameTextCommand(ShareContactInformationViewModel? viewModel) { ShareContactInformationViewModel? local = viewModel; return local is not null ? (local.ValidateFirstNameTextCommand, true) : default; }
    private static object ValidateFirstNameTextCommandSource(ShareContactInformationViewModel? viewModel) => viewModel!;
    /// <summary>
    /// A second getter reads the same ValidateFirstNameTextCommand property with identical null
    /// handling and return shape, paired with its own source function below.
    /// </summary>
    private static (CommunityToolkit.Mvvm.Input.IRelayCommand ValidateFirstNameTextCommand, bool CanWrite) GetValidateFirstNameTextCommandAgain(ShareContactInformationViewModel? viewModel) { ShareContactInformationViewModel? local = viewModel; return local is not null ? (local.ValidateFirstNameTextCommand, true) : default; }
    private static object ValidateFirstNameTextCommandAgainSource(ShareContactInformationViewModel? viewModel) => viewModel!;
    /// <summary>
    /// Two-hop getter: viewModel?.FirstName short-circuits to null when the view model is null, and
    /// the result is held in a local so the null check and the Value read use one ValidatableObject
    /// even if FirstName is reassigned in between. Example: a view model whose FirstName is null
    /// gives (null, false); one whose FirstName.Value is "abc" gives ("abc", true).
    /// </summary>
    private static (string Value, bool CanWrite) GetFirstNameValue(ShareContactInformationViewModel? viewModel) { Maui.Validations.ValidatableObject<string>? local = viewModel?.FirstName; return local is not null ? (local.Value, true) : default; }
    /// <summary>
    /// Writes into the existing ValidatableObject's Value rather than replacing FirstName; if
    /// either the view model or its FirstName is null the value is discarded.
    /// </summary>
    private static void SetFirstNameValue(ShareContactInformationViewModel? viewModel, string value) { Maui.Validations.ValidatableObject<string>? local = viewModel?.FirstName; if (local is not null) local.Value = value; }
    /// <summary>
    /// This function and FirstNameValueFieldSource give one owner per hop of the FirstName.Value
    /// path: the view model owns FirstName and the ValidatableObject owns Value.
    /// </summary>
    private static object FirstNameValueSource(ShareContactInformationViewModel? viewModel) => viewModel!;
    /// <summary>
    /// Unlike the other source functions this one dereferences the view model, so it expects a
    /// non-null argument: a null view model raises NullReferenceException here, while a null
    /// FirstName is returned as null because the trailing operator performs no check.
    /// </summary>
    private static object FirstNameValueFieldSource(ShareContactInformationViewModel? viewModel) => viewModel!.FirstName!;
    /// <summary>
    /// Returns the whole ValidatableObject for paths that bind to FirstName itself; because of the
    /// null-forgiving operator, a view model whose FirstName is null still yields (null, true), so
    /// here the flag only reports that the view model was present.
    /// </summary>
    private static (Maui.Validations.ValidatableObject<string> FirstName, bool CanWrite) GetFirstName(ShareContactInformationViewModel? viewModel) { ShareContactInformationViewModel? local = viewModel; return local is not null ? (local.FirstName!, true) : default; }
    /// <summary>
    /// Replaces the FirstName object on the view model; later calls to the Value getter and setter
    /// pick up the new object because each call re-reads FirstName.
    /// </summary>
    private static void SetFirstName(ShareContactInformationViewModel? viewModel, Maui.Validations.ValidatableObject<string> value) { ShareContactInformationViewModel? local = viewModel; if (local is not null) local.FirstName = value; }
    private static object FirstNameSource(ShareContactInformationViewModel? viewModel) => viewModel!;
    /// <summary>
    /// Same read-only command pattern as the first-name pair, applied to
    /// ValidateLastNameTextCommand, followed by a second getter for the same property.
    /// </summary>
    private static (CommunityToolkit.Mvvm.Input.IRelayCommand ValidateLastNameTextCommand, bool CanWrite) GetValidateLastNameTextCommand(ShareContactInformationViewModel? viewModel) { ShareContactInformationViewModel? local = viewModel; return local is not null ? (local.ValidateLastNameTextCommand, true) : default; }
    private static object ValidateLastNameTextCommandSource(ShareContactInformationViewModel? viewModel) => viewModel!;
    private static (CommunityToolkit.Mvvm.Input.IRelayCommand ValidateLastNameTextCommand, bool CanWrite) GetValidateLastNameTextCommandAgain(ShareContactInformationViewModel? viewModel) { ShareContactInformationViewModel? local = viewModel; return local is not null ? (local.ValidateLastNameTextCommand, true) : default; }
    private static object ValidateLastNameTextCommandAgainSource(ShareContactInformationViewModel? viewModel) => viewModel!;
    /// <summary>
    /// Mirrors the first-name Value getter for LastName: both hops are null-checked through one
    /// local, and the flag is false if either the view model or LastName is missing.
    /// </summary>
    private static (string Value, bool CanWrite) GetLastNameValue(ShareContactInformationViewModel? viewModel) { Maui.Validations.ValidatableObject<string>? local = viewModel?.LastName; return local is not null ? (local.Value, true) : default; }
    /// <summary>
    /// Writes into LastName.Value only when both the view model and its LastName exist; otherwise
    /// the value is dropped without an error.
    /// </summary>
    private static void SetLastNameValue(ShareContactInformationViewModel? viewModel, string value) { Maui.Validations.ValidatableObject<string>? local = viewModel?.LastName; if (local is not null) local.Value = value; }
    private static object LastNameValueSource(ShareContactInformationViewModel? viewModel) => viewModel!;
    /// <summary>
    /// Same precondition as the first-name field source: the view model must be non-null, while a
    /// null LastName is returned as null.
    /// </summary>
    private static object LastNameValueFieldSource(ShareContactInformationViewModel? viewModel) => viewModel!.LastName!;
    /// <summary>
    /// As with FirstName, a null LastName on a present view model still reports success, so callers
    /// cannot rely on the flag to detect a missing field object.
    /// </summary>
    private static (Maui.Validations.ValidatableObject<string> LastName, bool CanWrite) GetLastName(ShareContactInformationViewModel? viewModel) { ShareContactInformationViewModel? local = viewModel; return local is not null ? (local.LastName!, true) : default; }
    private static void SetLastName(ShareContactInformationViewModel? viewModel, Maui.Validations.ValidatableObject<string> value) { ShareContactInformationViewModel? local = viewModel; if (local is not null) local.LastName = value; }
    private static object LastNameSource(ShareContactInformationViewModel? viewModel) => viewModel!;
    /// <summary>
    /// PhoneNumber follows the same shape as the name fields: first the Value path with its getter,
    /// setter and two source functions, then the field object itself.
    /// </summary>
    private static (string Value, bool CanWrite) GetPhoneNumberValue(ShareContactInformationViewModel? viewModel) { Maui.Validations.ValidatableObject<string>? local = viewModel?.PhoneNumber; return local is not null ? (local.Value, true) : default; }
    private static void SetPhoneNumberValue(ShareContactInformationViewModel? viewModel, string value) { Maui.Validations.ValidatableObject<string>? local = viewModel?.PhoneNumber; if (local is not null) local.Value = value; }
    private static object PhoneNumberValueSource(ShareContactInformationViewModel? viewModel) => viewModel!;
    /// <summary>
    /// Dereferences the view model to reach PhoneNumber, so like the other field sources it
    /// requires a non-null argument.
    /// </summary>
    private static object PhoneNumberValueFieldSource(ShareContactInformationViewModel? viewModel) => viewModel!.PhoneNumber!;
    /// <summary>
    /// Returns (PhoneNumber, true) whenever a view model is present, even if PhoneNumber itself is
    /// null; only a null view model produces (null, false).
    /// </summary>
    private static (Maui.Validations.ValidatableObject<string> PhoneNumber, bool CanWrite) GetPhoneNumber(ShareContactInformationViewModel? viewModel) { ShareContactInformationViewModel? local = viewModel; return local is not null ? (local.PhoneNumber!, true) : default; }
    private static void SetPhoneNumber(ShareContactInformationViewModel? viewModel, Maui.Validations.ValidatableObject<string> value) { ShareContactInformationViewModel? local = viewModel; if (local is not null) local.PhoneNumber = value; }
    private static object PhoneNumberSource(ShareContactInformationViewModel? viewModel) => viewModel!;
    /// <summary>
    /// The phone-number validation command has a getter only; like the other commands it yields a
    /// null command with a false flag when no view model is given.
    /// </summary>
    private static (CommunityToolkit.Mvvm.Input.IRelayCommand ValidatePhoneNumberTextCommand, bool CanWrite) GetValidatePhoneNumberTextCommand(ShareContactInformationViewModel? viewModel) { ShareContactInformationViewModel? local = viewModel; return local is not null ? (local.ValidatePhoneNumberTextCommand, true) : default; }
}
