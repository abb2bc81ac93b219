/*
 * Hosts a web view in a page whose view model runs JavaScript in it through this page. While
 * shown, the status bar turns dark with light content; on leaving, it turns cream with dark
 * content.
 */
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Core;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups;

namespace OBDATEC.Mobile.CX.Maui.Views.ModalPopups;

public partial class PopIdView : IEvaluateJavaScript
{
    public PopIdView(PopIdViewModel viewModel)
    {
        InitializeComponent();

        // Gives the view model this page as its script runner, so view-model calls reach
        // popIdWebView.
        viewModel.Script = this;
        BindingContext = viewModel;
    }

    public Task<string?> EvaluateJavaScriptAsync(string script)
    {
        return popIdWebView.EvaluateJavaScriptAsync(script);
    }
    
    protected override void OnAppearing()
    {
        base.OnAppearing();

        Behaviors.Add(new StatusBarBehavior
        {
            StatusBarColor = this.GetResource<Color>("TundoraColor"),
            StatusBarStyle = StatusBarStyle.LightContent 
        });
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();

        // Removes the behavior added on appearing, so the cream status-bar behavior is the only
        // one left.
        Behaviors.Clear();

        Behaviors.Add(new StatusBarBehavior
        {
            StatusBarColor = this.GetResource<Color>("CreamColor"),
            StatusBarStyle = StatusBarStyle.DarkContent
        });
    }
}
