/*
 * Holds an image source, a text and an ItemType as generated observable properties, with no logic
 * of its own.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Earn;

public partial class ScanBarcodeItemViewModel : BaseViewModel
{
   [ObservableProperty]
   private string imageSource;

   [ObservableProperty]
   private string text;

   [ObservableProperty]
   private ItemType itemType;

   public ScanBarcodeItemViewModel()
   {
      
   }
}
