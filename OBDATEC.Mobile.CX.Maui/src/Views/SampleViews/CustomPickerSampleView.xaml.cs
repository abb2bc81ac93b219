/*
 * Loads the picker sample page's XAML layout; no binding context is set here.
 */
using System.CodeDom.Compiler;

namespace OBDATEC.Mobile.CX.Maui.Views.SampleViews;

public partial class CustomPickerSampleView : ContentPage
{
    public CustomPickerSampleView()
    {
        InitializeComponent();
    }
}
