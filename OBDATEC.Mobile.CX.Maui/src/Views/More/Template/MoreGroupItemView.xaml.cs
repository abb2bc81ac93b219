/*
 * A list cell whose layout comes from its paired XAML markup.
 */
using Microsoft.Maui.Controls;

namespace OBDATEC.Mobile.CX.Maui.Views.More.Template;

public partial class MoreGroupItemView : ViewCell
{
    /// <summary>
    /// InitializeComponent builds the XAML-defined content; without it the cell stays empty.
    /// </summary>
    public MoreGroupItemView() => InitializeComponent();
}
