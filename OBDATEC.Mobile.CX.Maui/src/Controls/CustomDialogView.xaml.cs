/*
 * Shows a popup with a title, a message, optional text-box items and buttons, and hands the user's
 * choice back as a task. The main constructor splits the items into text boxes and buttons and
 * binds each group to its layout. When any text box has validation, the primary button is kept
 * disabled until every text box passes, and this is re-checked each time an editable box changes.
 * A button click copies the text-box values into the clicked item, runs its action, pops the popup
 * if configured and then completes the result. A tap closes with a null result instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Mopups.Interfaces;
using Mopups.Pages;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Client.Services.Providers;

namespace OBDATEC.Mobile.CX.Maui.Controls;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class CustomDialogView : PopupPage
{
    private IEnumerable<DialogButtonItem> dialogButtonItems;
    private IEnumerable<DialogTextBoxItem> dialogTextBoxItems;
    private DialogButtonItem primaryDialogButtonItem;
    /// <summary>
    /// Completed once with the clicked button item, or with null when the popup is dismissed by a
    /// tap.
    /// </summary>
    private TaskCompletionSource<DialogButtonItem> result;
    private bool isDialogTextBoxItemsAvailable;
    private bool isPopClosedAfterAction;
    private readonly IPopupNavigation popupNavigation;

    public CustomDialogView()
    {
        this.InitializeComponent();
        // Both the button and tap handlers pop through this navigation service.
        this.popupNavigation = ServicesProvider.GetProvider<IPopupNavigation>();
    }

    public CustomDialogView(List<IDialogItem> dialogItems, string title, string message, bool isCloseVisible, bool isPopClosedAfterAction) : this()
    {
        this.result = new TaskCompletionSource<DialogButtonItem>();
        this.dialogTextBoxItems = dialogItems.OfType<DialogTextBoxItem>();
        this.dialogButtonItems = dialogItems.OfType<DialogButtonItem>();
        this.isDialogTextBoxItemsAvailable = this.dialogTextBoxItems?.Any() == true;
        var hasAnyButtonsAvailable = this.dialogButtonItems?.Any() == true;
        this.isPopClosedAfterAction = isPopClosedAfterAction;

        this.txtItemsView.IsVisible = this.isDialogTextBoxItemsAvailable;
        this.btnItemsView.IsVisible = hasAnyButtonsAvailable;

        if (this.isDialogTextBoxItemsAvailable)
        {
            this.grdMain.VerticalOptions = LayoutOptions.Start;
            if (this.dialogTextBoxItems.Any(x => x.HasValidation))
            {
                this.primaryDialogButtonItem = this.dialogButtonItems.FirstOrDefault(x => x.IsPrimary);
                // Sets the starting state before any edit. If any box fails validation, the
                // primary button starts disabled. Without a primary button item this call does
                // nothing.
                this.PrimaryButtonState(this.ValidateAllTextBoxes());

                foreach (var item in this.dialogTextBoxItems)
                {
                    if (!item.IsReadOnly)
                    {
                        // Read-only boxes cannot change, so they get no callback. Each change
                        // re-validates all boxes, not just the edited one.
                        item.ValidateValueAction = (value) =>
                        {
                            var isValid = this.ValidateAllTextBoxes();
                            this.PrimaryButtonState(isValid);
                        };
                    }
                }
            }

            BindableLayout.SetItemsSource(this.txtItemsView, this.dialogTextBoxItems);
        }

        if (hasAnyButtonsAvailable)
        {
            BindableLayout.SetItemsSource(this.btnItemsView, this.dialogButtonItems);
        }

        // The close view is shown only when isCloseVisible is false.
        this.bvClose.IsVisible = !isCloseVisible;
        this.titleLabel.IsVisible = !string.IsNullOrEmpty(title);
        this.titleLabel.Text = title;

        this.messageLabel.IsVisible = !string.IsNullOrEmpty(message);

        // Text containing HTML goes through FormattedText so its markup becomes spans. Any other
        // text, including null, is set as plain Text.
        if (message != null && message.ContainsHtml())
        {
            this.messageLabel.FormattedText = message.HtmlToFormattedString();
        }
        else
        {
            this.messageLabel.Text = message;
        }
    }

    private void PrimaryButtonState(bool isValid)
    {
        if (this.primaryDialogButtonItem == null)
        {
            return;
        }

        this.primaryDialogButtonItem.IsDisabled = !isValid;
    }

    private bool ValidateAllTextBoxes()
    {
        bool result = true;
        // Stops at the first box that fails. With no boxes, the result is true.
        foreach (var item in this.dialogTextBoxItems)
        {
            result = item.Text.Validate(false);

            if (!result)
            {
                return result;
            }
        }

        return result;
    }

    public Task<DialogButtonItem> GetResultAsync()
    {
        return this.result.Task;
    }

    private async void ItemButton_Clicked(object sender, EventArgs e)
    {
        if (sender is ExtendedButton button)
        {
            var selectedItem = button.CommandParameter;

            if (selectedItem is DialogButtonItem dialogButtonItem)
            {
                if (this.isDialogTextBoxItemsAvailable)
                {
                    // Values are keyed by label text, so two boxes with the same label make
                    // ToDictionary throw.
                    dialogButtonItem.TextBoxItemValues = this.dialogTextBoxItems.ToDictionary(x => x.LabelText, x => x.Text?.Value);
                }

                dialogButtonItem.ButtonAction?.Invoke();

                await this.PopModalPopupAsync();
                // The result is completed after the pop, so an awaiting caller resumes once the
                // popup is closed. TrySetResult ignores any later completion.
                this.result.TrySetResult(dialogButtonItem);
            }
        }
    }

    private async void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
    {
        // A tap whose parameter is imgCross is ignored while the close view is visible. Every
        // other tap closes the popup with a null result.
        if (e.Parameter is string parameter && parameter == "imgCross" && bvClose.IsVisible)
        {
            return;
        }

        await this.PopModalPopupAsync();
        this.result.TrySetResult(null);
    }

    private async Task PopModalPopupAsync()
    {
        if (!this.isPopClosedAfterAction)
        {
            return;
        }

        // An ObjectDisposedException from the pop is swallowed so the caller still gets its
        // result.
        try
        {
            await this.popupNavigation.PopAsync(true);
        }
        catch (ObjectDisposedException)
        {
        }
    }
}
