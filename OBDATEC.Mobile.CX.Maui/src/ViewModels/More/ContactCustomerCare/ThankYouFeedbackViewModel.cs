using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.More.ContactCustomerCare;

/// <summary>
/// Represents the view model for the thank you feedback page in the application.
/// </summary>
public partial class ThankYouFeedbackViewModel : BaseViewModel
{
    #region Private Variables

    /// <summary>
    /// Stays null until ApplyQueryAttributes receives a CustomerCareContext; InitializeAsync then
    /// builds the message without contact details.
    /// </summary>
    private ThankYouFeeback thankYouFeeback = null;

    [ObservableProperty]
    private string feedbackText;

    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="ThankYouFeedbackViewModel"/> class.
    /// </summary>
    public ThankYouFeedbackViewModel()
    {
    }

    #endregion

    #region Commands

    /// <summary>
    /// Gets the command to close the view.
    /// </summary>
    [RelayCommand]
    private async Task CloseAsync()
    {
        // Returns to the "More" section, which the description gives as the page this flow closes
        // back to.
        await Navigation.NavigateToAsync("//More", null, true, true);
    }
    #endregion

    #region Public Methods

    /// <summary>
    /// Initializes the view model asynchronously.
    /// </summary>
    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        // With no feedback data every argument is null and includeContactDetails is false, so the
        // plain thank-you is shown; any IsEmail other than true reads as "Phone".
        FeedbackText = GenerateThankYouMessage(
            thankYouFeeback?.Name,
            thankYouFeeback?.IsEmail == true ? "Email" : "Phone",
            thankYouFeeback?.EmailOrPhone,
            thankYouFeeback?.IsContacted == true
        );
    }

    ///<inheritdoc/>
    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        if (query is not null && query.TryGetValue("CustomerCareContext", out object obj))
        {
            // A value of another type becomes null here, leaving thankYouFeeback null rather than
            // throwing.
            var customerCareContext = obj as CustomerCareContext;
            thankYouFeeback = customerCareContext?.ThankYouFeeback;

            // Clearing the dictionary stops the same context from being applied again and keeps it
            // from reaching the base handler below.
            query.Clear();

        }

        base.ApplyQueryAttributes(query);
    }

    /// <summary>
    /// Generates a thank-you message based on the recipient's name, selected contact method,
    /// contact information, and whether to include contact details.
    /// </summary>
    /// <param name="name">The name of the recipient.</param>
    /// <param name="selectedMethod">The selected contact method (e.g., email or phone).</param>
    /// <param name="contactInfo">The contact information (e.g., email address or phone number).</param>
    /// <param name="includeContactDetails">Indicates whether to include contact details in the message.</param>
    /// <returns>A string containing the thank-you message.</returns>
    public string GenerateThankYouMessage(string name, string selectedMethod, string contactInfo, bool includeContactDetails)
    {
        StringBuilder message = new StringBuilder();

        if (includeContactDetails)
        {
            // The channel word is inserted as given, e.g. "contact you by Email within 2-3
            // business days:"; a null name or contactInfo leaves a blank in its place.
            message.AppendLine($"Thank you, {name}. We appreciate you helping us improve our service. Our team will contact you by {selectedMethod} within 2-3 business days:")
                   .AppendLine("")
                   .AppendLine(contactInfo)
                   .AppendLine("")
                   .AppendLine("We look forward to serving you again soon!");
        }
        else
        {
            // No name or contact line here, so the unconfirmed details are never shown.
            message.AppendLine($"Thank you. We appreciate you helping us improve our service.")
                   .AppendLine("")
                   .AppendLine("We look forward to serving you again soon!");
        }

        return message.ToString();
    }

    #endregion
}
