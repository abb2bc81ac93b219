/*
 * Builds the reload-amount buttons for the load-funds page. A DataTemplate creates one styled
 * Button per option item, binding its text and selection state to the item while taking its
 * command from the page's view model. Colors come from the page's resources first, then the
 * application's. The nested helper builds one button through a page reference that must be set
 * first.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.Earn;
using OBDATEC.Mobile.CX.Maui.ViewModels.Earn.Template;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Earn;

public partial class LoadFundsView : BaseContentPage
{
    private sealed class DefaultAmountTemplate
    {
        /// <summary>
        /// Must be assigned before LoadDataTemplate is called, since that call dereferences it.
        /// </summary>
        internal LoadFundsView root;

        /// <summary>
        /// Each call builds a new DataTemplate and returns a new Button from it.
        /// </summary>
        internal object LoadDataTemplate() => root.LoadDataTemplate().CreateContent();
    }

    /// <summary>
    /// Builds one reload-amount button per item; inside the template each button's BindingContext
    /// is a DefaultLoadFundsOptionItem, so Amount and IsSelected resolve against the item, not the page.
    /// </summary>
    private DataTemplate LoadDataTemplate() => new DataTemplate(() =>
    {
        Button button = new();
        button.SetValue(Button.BorderColorProperty, FindStaticResource("BrownBeefColor"));
        button.SetValue(Button.BorderWidthProperty, 1.0);
        button.SetValue(Button.PaddingProperty, new Thickness(0));
        button.SetValue(Button.BackgroundColorProperty, FindStaticResource("SugarWhiteColor"));
        button.SetValue(Button.FontSizeProperty, 14.0);
        button.SetBinding(Button.TextProperty, new Binding
        {
            Path = nameof(DefaultLoadFundsOptionItem.Amount)
        });
        button.SetValue(VisualElement.HeightRequestProperty, 30.0);
        button.SetValue(VisualElement.WidthRequestProperty, 45.0);
        button.SetValue(Button.CornerRadiusProperty, 4);
        button.SetValue(Button.FontFamilyProperty, "Arimo");
        button.SetValue(Button.FontAttributesProperty, FontAttributes.Bold);
        button.SetValue(Button.TextColorProperty, FindStaticResource("TextGreyColor"));
        // Source = this makes the command resolve on the page's BindingContext, because the
        // button's own BindingContext is the option item.
        button.SetBinding(Button.CommandProperty, new Binding
        {
            Path = "BindingContext.ReloadAmountButtonTappedCommand",
            Source = this
        });
        // Path "." passes the whole DefaultLoadFundsOptionItem item as the parameter, not just its Amount.
        button.SetBinding(Button.CommandParameterProperty, new Binding
        {
            Path = "."
        });
        // The background stays SugarWhiteColor until the item's IsSelected is true, then becomes
        // WBOrangeColor, and reverts when IsSelected turns false.
        DataTrigger dataTrigger = new(typeof(Button));
        dataTrigger.Binding = new Binding
        {
            Path = nameof(DefaultLoadFundsOptionItem.IsSelected)
        };
        dataTrigger.Value = true;
        Setter setter = new();
        setter.Property = VisualElement.BackgroundColorProperty;
        setter.Value = FindStaticResource("WBOrangeColor");
        dataTrigger.Setters.Add(setter);
        button.Triggers.Add(dataTrigger);
        return button;
    });

    /// <summary>
    /// For the same key, page resources win over application resources. Returns null when neither
    /// holds the key or when Application.Current is null.
    /// </summary>
    private object FindStaticResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
            return value;
        if (Application.Current?.Resources.TryGetValue(key, out value) == true)
            return value;
        return null;
    }
}
