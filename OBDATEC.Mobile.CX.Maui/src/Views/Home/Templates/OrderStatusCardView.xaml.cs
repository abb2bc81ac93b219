/*
 * Code-behind for a card view whose content comes from its paired XAML, extending BaseCardView.
 */
using System.CodeDom.Compiler;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using OBDATEC.Mobile.CX.Maui.ViewModels.Home;

// ReSharper disable once CheckNamespace
namespace OBDATEC.Mobile.CX.Maui.Views.Home.Templates;

public partial class OrderStatusCardView : BaseCardView
{
    public OrderStatusCardView()
    {
        // Builds the controls declared in the paired XAML; without this call they are never
        // created.
        InitializeComponent();
    }
}
