/*
 * Card view derived from BaseCardView whose constructor only loads its XAML-declared layout.
 */
using System.Runtime.Versioning;
using Microsoft.Maui.Controls.Shapes;

namespace OBDATEC.Mobile.CX.Maui.Views.Home.Templates;

public partial class TabCardOptionsView : BaseCardView {
    public TabCardOptionsView() {
        // Builds the controls declared in this view's XAML markup.
        InitializeComponent();
    }
}
