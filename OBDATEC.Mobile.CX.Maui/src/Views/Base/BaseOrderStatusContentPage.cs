/*
 * Concrete page type that adds nothing to BaseContentPage's lifecycle forwarding.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Resources;

namespace OBDATEC.Mobile.CX.Maui.Views.Base;

public class BaseOrderStatusContentPage : BaseContentPage
{
    public BaseOrderStatusContentPage() { }
}
