/*
 * A list cell whose content is defined in its paired XAML markup.
 */
using Microsoft.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.ViewModels.More;

namespace OBDATEC.Mobile.CX.Maui.Views.More.Template
{
    public partial class MoreItemView : ViewCell
    {
        public MoreItemView()
        {
            // Builds the cell's layout from the XAML.
            this.InitializeComponent();
        }
    }
}
