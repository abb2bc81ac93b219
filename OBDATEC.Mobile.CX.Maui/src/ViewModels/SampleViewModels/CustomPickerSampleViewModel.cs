/*
 * Sample view model that feeds two test items to a custom picker and turns an observable validity
 * flag on or off depending on which item is picked. Done and cancel commands have empty bodies.
 */
using System.Collections.Generic;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.SampleViewModels;

public partial class CustomPickerSampleViewModel : BaseViewModel
{
    [ObservableProperty]
    private List<TestItem> items;

    [ObservableProperty]
    private bool isValid = true;
    public CustomPickerSampleViewModel()
    {
        Items = new List<TestItem>
        {
            new TestItem { Header = "Test 1", ItemValue = 1 },
            new TestItem { Header = "Test 2", ItemValue = 2 },
        };
    }
    [RelayCommand]
    private void DoneTapped()
    {
    }

    [RelayCommand]
    private void CancelTapped()
    {
    }

    [RelayCommand]
    private void ItemChanged(object item)
    {
        // The parameter is cast straight to TestItem, so a null or other type throws here. Picking
        // "Test 2" (value 2) sets IsValid to false, and "Test 1" (value 1) sets it back to true.
        if (((TestItem)item).ItemValue == 2)
        {
            IsValid = false;
            return;
        }
        IsValid = true;
    }
}

public partial class TestItem: ObservableObject
{
    [ObservableProperty]
    private string header;

    [ObservableProperty]
    private int itemValue;
}
