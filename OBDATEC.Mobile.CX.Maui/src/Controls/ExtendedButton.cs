/*
 * A Button subclass whose bindable properties restyle it when their values change. The constructor
 * loads six colours from resources, and these colour properties are shared by the style, enabled
 * and disabled paths. ButtonStyle picks the background, and Cancel also changes font, underline
 * and padding. ButtonType sets WidthRequest, and IsDisabled swaps colours and IsEnabled.
 * OnPropertyChanged forces the left and right margins of Large buttons. Change callbacks fire only
 * when a value changes, so the defaults (Primary, Large, false) never run them; the constructor's
 * background stands in for the Primary callback.
 */
using System.Runtime.CompilerServices;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;

namespace OBDATEC.Mobile.CX.Maui.Controls
{
    public class ExtendedButton : Button
    {
        #region Properties

        public Color DisabledGreyColor { get; set; }
        public Color DisabledLightGreyColor { get; set; }
        public Color WBOrangeColor { get; set; }
        public Color SugarWhiteColor { get; set; }
        public Color TextGreyColor { get; set; }
        public Color BrownBeefColor { get; set; }

        /// <summary>
        /// Holds the Width read on the first ButtonType change, so a later switch back to Large can
        /// restore it; it is set once and never reset.
        /// </summary>
        public double? OriginalWidth = null;
        #endregion

        #region Ctor
        public ExtendedButton()
        {
            // Auto-properties are still null inside the constructor, so every ??= here does the
            // resource lookup; values from an object initializer are applied afterwards and
            // overwrite these.
            TextGreyColor ??= this.GetResource<Color>("TextGreyColor");
            BrownBeefColor ??= this.GetResource<Color>("BrownBeefColor");

            WBOrangeColor ??= this.GetResource<Color>("WBOrangeColor");
            SugarWhiteColor ??= this.GetResource<Color>("SugarWhiteColor");
            DisabledGreyColor ??= this.GetResource<Color>("DisabledGreyColor");
            DisabledLightGreyColor ??= this.GetResource<Color>("DisabledLightGreyColor");

            // This is needed because the default ButtonStyle of Primary never raises
            // OnButtonColorChanged, so no callback would give a new button its orange background.
            BackgroundColor = WBOrangeColor;
        }
        #endregion

        #region Default margin feature
        public const double DefaultMargin = 15;
        public static readonly BindableProperty IsDefaultMarginEnableProperty = BindableProperty.Create(nameof(IsDefaultMarginEnable),
             typeof(bool), typeof(ExtendedButton), false, BindingMode.OneWay, propertyChanged: OnIsDefaultMarginEnableChanged);

        static void OnIsDefaultMarginEnableChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Only turning the flag on acts, and only for Large buttons; turning it off leaves the
            // current margin as it is.
            if (newValue is bool isDefaultMarginEnable && isDefaultMarginEnable)
            {
                var button = (ExtendedButton)bindable;

                if (button.ButtonType == ButtonType.Large)
                {
                    // This sets top and bottom to 0. The Margin change then runs
                    // OnPropertyChanged, which rebuilds the same Thickness.
                    button.Margin = new Thickness(DefaultMargin, 0, DefaultMargin, 0);
                }
            }
        }

        public bool IsDefaultMarginEnable
        {
            get => (bool)GetValue(IsDefaultMarginEnableProperty);
            set => SetValue(IsDefaultMarginEnableProperty, value);
        }
        #endregion

        #region ButtonStyle feature
        public static readonly BindableProperty ButtonStyleProperty = BindableProperty.Create(nameof(ButtonStyle),
            typeof(ButtonStyle), typeof(ExtendedButton), ButtonStyle.Primary, BindingMode.OneWay, propertyChanged: OnButtonColorChanged);

        /// <summary>
        /// Primary and Secondary change only the background. Cancel also changes font, size,
        /// alignment, underline and padding, and switching back from Cancel does not undo those.
        /// </summary>
        static void OnButtonColorChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (newValue is ButtonStyle flag)
            {
                var button = (ExtendedButton)bindable;

                if (flag == ButtonStyle.Primary)
                {
                    button.BackgroundColor = button.WBOrangeColor;
                }
                else if (flag == ButtonStyle.Secondary)
                {
                    button.BackgroundColor = button.SugarWhiteColor;
                }
                else if (flag == ButtonStyle.Cancel)
                {
                    button.BackgroundColor = Colors.Transparent;
                    button.BorderColor = Colors.Transparent;
                    button.FontFamily = "Arimo";
                    button.FontSize = 14;
                    button.TextTransform = TextTransform.Default;
                    button.FontAttributes = FontAttributes.None;
                    button.HorizontalOptions = LayoutOptions.Center;
                    // The underline takes whatever TextColor the button has at this moment; a
                    // later text colour change does not follow it.
                    button.UnderlineColor = button.TextColor;
                    button.IsUnderlineEnabled = true;
                    button.Padding = new Thickness(12, 0, 12, 0);
                }
            }
        }

        public ButtonStyle ButtonStyle
        {
            get => (ButtonStyle)GetValue(ButtonStyleProperty);
            set => SetValue(ButtonStyleProperty, value);
        }
        #endregion

        #region ButtonType feature
        public static readonly BindableProperty ButtonTypeProperty = BindableProperty.Create(nameof(ButtonType),
            typeof(ButtonType), typeof(ExtendedButton), ButtonType.Large, BindingMode.OneWay, propertyChanged: OnButtonTypeChanged);

        static void OnButtonTypeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (newValue is ButtonType flag)
            {
                var button = (ExtendedButton)bindable;

                // The first type change records Width. Before the first layout, MAUI reports Width
                // as -1. For example, setting Small before layout stores -1 and requests 148; a
                // later switch to Large sets WidthRequest to -1, which clears the request.
                if (!button.OriginalWidth.HasValue)
                {
                    button.OriginalWidth = button.Width;
                }

                // ButtonType already holds the new value when this callback runs, so it matches
                // flag.
                if (button.ButtonType == ButtonType.XtraSmall)
                {
                    button.WidthRequest = 81;
                }
                else if (button.ButtonType == ButtonType.Small)
                {
                    button.WidthRequest = 148;
                }
                else
                {
                    button.WidthRequest = button.OriginalWidth.GetValueOrDefault();
                }
            }
        }
        public ButtonType ButtonType
        {
            get => (ButtonType)GetValue(ButtonTypeProperty);
            set => SetValue(ButtonTypeProperty, value);
        }
        #endregion

        #region UnderlineColor feature
        public static readonly BindableProperty IsUnderlineEnabledProperty = BindableProperty.Create(nameof(IsUnderlineEnabled),
            typeof(bool), typeof(ExtendedButton), false, BindingMode.OneWay, propertyChanged: OnIsUnderlineEnabledChanged);

        static void OnIsUnderlineEnabledChanged(BindableObject bindable, object oldValue, object newValue)
        {
        }

        public bool IsUnderlineEnabled
        {
            get => (bool)GetValue(IsUnderlineEnabledProperty);
            set => SetValue(IsUnderlineEnabledProperty, value);
        }
        /// <summary>
        /// The default is black. The Cancel style overwrites it with the button's current text
        /// colour.
        /// </summary>
        public static readonly BindableProperty UnderlineColorProperty = BindableProperty.Create(nameof(UnderlineColor),
            typeof(Color), typeof(ExtendedButton), Colors.Black, BindingMode.OneWay, propertyChanged: OnUnderlineColorChanged);

        static void OnUnderlineColorChanged(BindableObject bindable, object oldValue, object newValue)
        {
        }
        public Color UnderlineColor
        {
            get => (Color)GetValue(UnderlineColorProperty);
            set => SetValue(UnderlineColorProperty, value);
        }

        #endregion

        #region ImageSource feature
        public static readonly BindableProperty IsArrowImageButtonProperty = BindableProperty.Create(nameof(IsArrowImageButton),
            typeof(bool), typeof(ExtendedButton), false, BindingMode.OneWay, propertyChanged: OnIsArrowImageButtonChanged);

        /// <summary>
        /// Turning the arrow on puts the image on the right with 12 units of spacing. Turning it
        /// off clears ImageSource, including an image set by other code, and puts images on the
        /// left with 10.
        /// </summary>
        static void OnIsArrowImageButtonChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (newValue is bool flag)
            {
                var button = (ExtendedButton)bindable;

                if (flag)
                {
                    button.ImageSource = "ic_button_right_arrow.png";
                    button.ContentLayout = new ButtonContentLayout(ButtonContentLayout.ImagePosition.Right, 12);
                }
                else
                {
                    button.ImageSource = null;
                    button.ContentLayout = new ButtonContentLayout(ButtonContentLayout.ImagePosition.Left, 10);
                }
            }
        }

        public bool IsArrowImageButton
        {
            get => (bool)GetValue(IsArrowImageButtonProperty);
            set => SetValue(IsArrowImageButtonProperty, value);
        }
        #endregion

        #region Toggle Enable/Disabled State
        public static readonly BindableProperty IsDisabledProperty = BindableProperty.Create(nameof(IsDisabled),
            typeof(bool), typeof(ExtendedButton), false, BindingMode.OneWay, propertyChanged: OnDisabledChanged);


        static void OnDisabledChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (newValue is bool flag)
            {
                var button = (ExtendedButton)bindable;
                // The colours are applied before IsEnabled changes, so the visual state and the
                // enabled state switch together.
                if (flag)
                {
                    button.SetDisabledState();
                    button.IsEnabled = false;
                }
                else
                {
                    button.SetEnabledState();
                    button.IsEnabled = true;
                }
            }
        }

        public bool IsDisabled
        {
            get => (bool)GetValue(IsDisabledProperty);
            set => SetValue(IsDisabledProperty, value);
        }

        /// <summary>
        /// Restores the text and border colours and the background for Primary and Secondary; Cancel
        /// gets its transparent background and border back.
        /// </summary>
        public void SetEnabledState()
        {
            // Text and border colours are always reset to the theme values, so custom colours set
            // before the button was disabled are not restored.
            this.TextColor = TextGreyColor;
            this.BorderColor = BrownBeefColor;

            if (this.ButtonStyle == ButtonStyle.Primary)
            {
                this.BackgroundColor = WBOrangeColor;
            }
            else if (this.ButtonStyle == ButtonStyle.Secondary)
            {
                this.BackgroundColor = SugarWhiteColor;
            }
            else if (this.ButtonStyle == ButtonStyle.Cancel)
            {
                this.BackgroundColor = Colors.Transparent;
                this.BorderColor = Colors.Transparent;
            }
        }

        /// <summary>
        /// The same greys are used for every ButtonStyle, so a disabled Cancel button shows a light
        /// grey background instead of staying transparent.
        /// </summary>
        public void SetDisabledState()
        {
            this.TextColor = DisabledGreyColor;
            this.BorderColor = DisabledGreyColor;
            this.BackgroundColor = DisabledLightGreyColor;
        }

        #endregion

        #region Event handling
        /// <summary>
        /// For Large buttons, any Margin assignment has its left and right replaced by 15, while
        /// top and bottom are kept. For example, a margin of (0,5,0,8) becomes (15,5,15,8). That
        /// reassignment calls this method again, but it builds an equal Thickness, and setting an
        /// equal value raises no further change, so the loop stops. Margins set while the button is
        /// Small or XtraSmall are left alone and are not adjusted if the type later changes to
        /// Large.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == nameof(Margin) && ButtonType == ButtonType.Large)
            {
                var marginTop = Margin.Top;
                var marginBottom = Margin.Bottom;

                Margin = new Thickness(DefaultMargin, marginTop, DefaultMargin, marginBottom);
            }
        }
        #endregion
    }
}
