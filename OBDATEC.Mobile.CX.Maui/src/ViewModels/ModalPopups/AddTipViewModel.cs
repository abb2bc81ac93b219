/*
 * Drives the tip popup: a row of preset tip tabs ($3, $4, $5, $7 and "Other") plus a 0–50 dollar
 * picker for custom amounts. InitializeAsync builds the tabs and then derives the starting
 * selection from ShoppingCart.TipAmount. The commands keep Tip, the tab highlight and the picker
 * position in step. AddTipAsync writes Tip back to the cart and then either moves on to the route
 * in the PickupTimeContext received through ApplyQueryAttributes or closes the popup.
 */
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Exceptions;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.Services.Application;
using System.ComponentModel.DataAnnotations;
using System;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups {
  public partial class AddTipViewModel : BaseViewModel {
    private const int MaximumTip = 50;
    private const int MinimumTip = 0;
    private PickupTimeContext pickupTimeContext;
    /// <summary>
    /// Holds one item per whole dollar from MinimumTip to MaximumTip, 51 in all, so an item's index
    /// equals its value (index 12 holds $12).
    /// </summary>
    private readonly RangeObservableCollection<SelectItem> tipAmounts = new RangeObservableCollection<SelectItem>(GetDefaultSelectItems());

    [ObservableProperty]
    List<SelectItem> tabOptions;

    [ObservableProperty]
    decimal tip;

    [ObservableProperty]
    int selectedIndex;

    [ObservableProperty]
    SelectItem selectedTipAmount;

    public RangeObservableCollection<SelectItem> TipAmounts => tipAmounts;

    public IViewCallback ViewCallback { get; set; }

    [RelayCommand]
    async Task SelectTipAsync(SelectItem selectItem) {
      if (selectItem == null) {
        return;
      }

      TabOptions.ForEach(x => x.IsSelected = x.Value == selectItem.Value);
      if (selectItem.Value is int defaultValue and > -1) {
        await ViewCallback?.ExecuteAsync(false);
        Tip = defaultValue;
        return;
      }

      // The `?? 0` applies only when TipAmounts is null. Because index equals value, a Tip of 7
      // positions the picker at index 7.
      SelectedIndex = TipAmounts?.FindIndex(ta => (int)ta.Value == Tip) ?? 0;
      await ViewCallback?.ExecuteAsync(true);
    }

    [RelayCommand]
    void SelectTipAmount() {
      if (SelectedTipAmount == null) {
        return;
      }

      // Picker items hold int values, so Tip is always a whole dollar amount here.
      Tip = (int)SelectedTipAmount?.Value;
    }

    [RelayCommand]
    void Cancel() {
      // Restores the highlight to the tab matching Tip. After a custom tip such as 10, no tab
      // matches, because "Other" holds -1.
      TabOptions.ForEach(x => x.IsSelected = (int)x.Value == Tip);
    }

    [RelayCommand]
    async Task AddTipAsync() {
      ShoppingCart.TipAmount = Tip;

      if (!string.IsNullOrEmpty(pickupTimeContext?.Route)) {
        await Navigation.NavigateToAsync(pickupTimeContext?.Route, pickupTimeContext, animated: true);
        return;
      }

      await Navigation.PopAsync();
    }

    public override async Task InitializeAsync() {
      await base.InitializeAsync();
      TabOptions = new List<SelectItem> {
                new SelectItem { Title = "$3", Value = 3 },
                new SelectItem { Title = "$4", Value = 4 },
                new SelectItem { Title = "$5", Value = 5, IsSelected = true },
                new SelectItem { Title = "$7", Value = 7 },
                new SelectItem { Title = "Other", Value = -1 }
            };
      // Must run after TabOptions is assigned, since SetTipAmount reads and updates these tabs.
      SetTipAmount();
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query) {
      if (query != null && query.TryGetValue("PickupTimeContext", out object obj)) {
        pickupTimeContext = obj as PickupTimeContext;
      }

      // Clearing the query keeps a later call from picking up the same context again.
      query?.Clear();
    }

    private static IEnumerable<SelectItem> GetDefaultSelectItems() {
      for (int i = MinimumTip; i <= MaximumTip; i++) {
        yield return new SelectItem { Title = $"${i}", Value = i };
      }
    }

    private void SetTipAmount() {
      switch (ShoppingCart.TipAmount) {
        case null: {
          // With no tip in the cart, the preset $5 tab is marked selected, so Tip becomes 5.
          SelectItem selectedOption = TabOptions.FirstOrDefault(to => to.IsSelected);
          if (selectedOption?.Value is int tipValue and > -1) {
            SetSelectedTip(tipValue, selectedOption); // Set tabs as it is.
          }

          break;
        }

        default: {
          decimal amount = ShoppingCart.TipAmount.GetValueOrDefault();
          bool isMatchingAmount = TabOptions.Any(x => amount == (int)x.Value);
          SetTipSelection(amount, isMatchingAmount);
          break;
        }
      }
    }

    private void SetSelectedTip(decimal tipValue, SelectItem selectedOption) {
      Tip = tipValue;
      SelectedTipAmount = selectedOption;
    }

    private void SetTipSelection(decimal amount, bool isMatchingAmount) {
      // A cart tip matching a preset (4) highlights that tab. A non-matching tip (12) is compared
      // against -1 and so highlights "Other".
      TabOptions.ForEach(x => x.IsSelected = (int)x.Value == (isMatchingAmount ? amount : -1));
      int index = TipAmounts.FindIndex(x => (int)x.Value == amount);
      // Amounts outside 0–50, or with cents such as 12.5, match no picker item, so Tip and the
      // selection are left unchanged.
      if (index >= 0) {
        SelectedIndex = index;
        SelectedTipAmount = TipAmounts[index];
        Tip = amount;
      }
    }
  }
}
