/*
 * Loads the XAML layout for a reusable gift card send item view.
 */
using System.CodeDom.Compiler;

namespace OBDATEC.Mobile.CX.Maui.Views.VirtualGiftCard.Templates;

public partial class SendGiftCardItemView : ContentView
{
    public SendGiftCardItemView()
    {
        InitializeComponent();
    }
}
