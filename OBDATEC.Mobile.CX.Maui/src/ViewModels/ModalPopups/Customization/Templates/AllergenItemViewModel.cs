/*
 * Holds one allergen's display name and image file name as plain properties that raise no change
 * notifications.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.Customization.Templates
{
    public class AllergenItemViewModel:BaseViewModel
    {
        public string Name
        {
            get;
            set;
        }
        public string ImageSource
        {
            get;
            set;
        }
    }
}
