/*
 * Row model for one special instruction: Id is a plain property, while Title and IsActive are
 * generated observable properties whose changes raise PropertyChanged.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.Customization.Templates
{
    public partial class SpecialInstructionItemViewModel : BaseViewModel
    {
        public int Id
        {
            get;
            set;
        }
        [ObservableProperty]
        private string title;
        [ObservableProperty]
        private bool isActive;
    }
}
