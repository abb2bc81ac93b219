/*
 * Builds in code the row shown for each payment method item: a radio button, a payment type image,
 * an "(expired)" marker, the item's text and a "(Default)" marker, all bound to properties of the
 * item's binding context. Triggers hide the radio button and turn the text red for expired or
 * not-ready items. Tapping the radio button runs a command on an ancestor whose binding context is
 * a LoadFundsViewModel, passing the item. Styles and colors come from application-level resources
 * through FindResource.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.ViewModels.Earn;

namespace OBDATEC.Mobile.CX.Maui.Views.Earn
{
    public partial class LoadFundsView : Views.Base.BaseContentPage
    {
        private sealed partial class PaymentMethodTemplate
        {
            internal LoadFundsView root;

            /// <summary>
            /// Each call creates a new, independent set of controls, so every item in the list gets
            /// its own row; paths in the bindings here resolve against that item's binding context.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var layout = new HorizontalStackLayout
                {
                    Spacing = 16d,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };

                // The fixed 20 by 20 container holds the radio button's slot at a constant size.
                var radioContainer = new ContentView
                {
                    HeightRequest = 20d,
                    WidthRequest = 20d
                };

                // Radio buttons sharing this group name are mutually exclusive, so checking one
                // row unchecks the others.
                var radioButton = new RadioButton
                {
                    GroupName = "paymentMethods"
                };
                radioButton.SetValue(VisualElement.StyleProperty, FindResource("AppRadioButtonStyle"));
                // Checked state follows the item's IsSelected property.
                radioButton.SetBinding(RadioButton.IsCheckedProperty, new Binding("IsSelected"));

                // Hides the radio button when the item's IsExpired value matches this trigger's
                // Value.
                var expiredTrigger = new DataTrigger(typeof(RadioButton))
                {
                    Binding = new Binding("IsExpired"),
                    Value = "True"
                };
                expiredTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
                radioButton.Triggers.Add(expiredTrigger);

                // A second hiding condition: the radio button also disappears when
                // IsReadyForPayment matches "False", independent of the expiry trigger.
                var notReadyTrigger = new DataTrigger(typeof(RadioButton))
                {
                    Binding = new Binding("IsReadyForPayment"),
                    Value = "False"
                };
                notReadyTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
                radioButton.Triggers.Add(notReadyTrigger);

                var tapGesture = new TapGestureRecognizer
                {
                    NumberOfTapsRequired = 1
                };
                // The command is not on the item; the binding walks up the visual tree to the
                // first ancestor whose BindingContext is a LoadFundsViewModel and takes
                // SelectPaymentMethodCommand from there.
                tapGesture.SetBinding(
                    TapGestureRecognizer.CommandProperty,
                    new Binding(
                        "SelectPaymentMethodCommand",
                        source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(LoadFundsViewModel))));
                // The path "." passes the whole item as the command parameter, so the view model
                // learns which payment method was tapped.
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                radioButton.GestureRecognizers.Add(tapGesture);

                radioContainer.Content = radioButton;
                layout.Children.Add(radioContainer);

                var paymentTypeImage = new Image
                {
                    HeightRequest = 20d,
                    WidthRequest = 35d,
                    Aspect = Aspect.AspectFit
                };
                paymentTypeImage.SetBinding(Image.SourceProperty, new Binding("PaymentTypeImage"));
                layout.Children.Add(paymentTypeImage);

                var expiredLabel = new Label
                {
                    FontSize = 12d,
                    VerticalOptions = LayoutOptions.Center,
                    FontFamily = "Arimo",
                    Text = "(expired)"
                };
                expiredLabel.SetValue(Label.TextColorProperty, FindResource("RedAlertColor"));
                // The "(expired)" marker is visible only while IsExpired is true.
                expiredLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsExpired"));
                layout.Children.Add(expiredLabel);

                var textLabel = new Label
                {
                    FontSize = 18d,
                    FontFamily = "Arimo"
                };
                textLabel.SetBinding(Label.TextProperty, new Binding("Text"));
                // Grey is the base color; the two triggers below override it with RedAlertColor
                // for expired or not-ready items.
                textLabel.SetValue(Label.TextColorProperty, FindResource("TextGreyColor"));

                var expiredTextTrigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("IsExpired"),
                    Value = "True"
                };
                expiredTextTrigger.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = FindResource("RedAlertColor") });
                textLabel.Triggers.Add(expiredTextTrigger);

                var notReadyTextTrigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("IsReadyForPayment"),
                    Value = "False"
                };
                notReadyTextTrigger.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = FindResource("RedAlertColor") });
                textLabel.Triggers.Add(notReadyTextTrigger);

                layout.Children.Add(textLabel);

                var defaultLabel = new Label
                {
                    Text = "(Default)"
                };
                defaultLabel.SetValue(VisualElement.StyleProperty, FindResource("H5"));
                // Shows "(Default)" only for the item whose IsDefault is true.
                defaultLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsDefault"));
                defaultLabel.VerticalTextAlignment = TextAlignment.Center;
                layout.Children.Add(defaultLabel);

                return layout;
            }

            /// <summary>
            /// Looks up only Application.Current.Resources, not page or element resources; returns
            /// null when there is no current application or the key is missing.
            /// </summary>
            private static object FindResource(string key)
            {
                return Application.Current != null && Application.Current.Resources.TryGetValue(key, out var value)
                    ? value
                    : null;
            }
        }
    }
}
