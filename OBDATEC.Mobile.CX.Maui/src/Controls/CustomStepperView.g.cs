#pragma warning disable

namespace OBDATEC.Mobile.CX.Maui.Controls {
    
    
    public partial class CustomStepperView : global::Microsoft.Maui.Controls.ContentView {

        public CustomStepperView() {
            InitializeComponent();
        }

        [global::CommunityToolkit.Mvvm.Input.RelayCommand]
        private void DecrementButtonInternal() {
            if(Count > Minimum)
                Count--;
            if(CommandParameter != null) {
                DecrementButtonCommand?.Execute(CommandParameter);
                return;
            }
            DecrementButtonCommand?.Execute(Count);
        }

        [global::CommunityToolkit.Mvvm.Input.RelayCommand]
        private void IncrementButtonInternal() {
            if(Count < Maximum)
                Count++;
            if(CommandParameter != null) {
                IncrementButtonCommand?.Execute(CommandParameter);
                return;
            }
            IncrementButtonCommand?.Execute(Count);
        }

        public static readonly global::Microsoft.Maui.Controls.BindableProperty ButtonBackgroundColorProperty = global::Microsoft.Maui.Controls.BindableProperty.Create("ButtonBackgroundColor", typeof(global::Microsoft.Maui.Graphics.Color), typeof(CustomStepperView), null);
        
        public global::Microsoft.Maui.Graphics.Color ButtonBackgroundColor {
            get {
                return ((global::Microsoft.Maui.Graphics.Color)(base.GetValue(ButtonBackgroundColorProperty)));
            }
            set {
                base.SetValue(ButtonBackgroundColorProperty, value);
            }
        }
        
        public static readonly global::Microsoft.Maui.Controls.BindableProperty BorderColorProperty = global::Microsoft.Maui.Controls.BindableProperty.Create("BorderColor", typeof(global::Microsoft.Maui.Graphics.Color), typeof(CustomStepperView), null);
        
        public global::Microsoft.Maui.Graphics.Color BorderColor {
            get {
                return ((global::Microsoft.Maui.Graphics.Color)(base.GetValue(BorderColorProperty)));
            }
            set {
                base.SetValue(BorderColorProperty, value);
            }
        }
        
        public static readonly global::Microsoft.Maui.Controls.BindableProperty ButtonWidthProperty = global::Microsoft.Maui.Controls.BindableProperty.Create("ButtonWidth", typeof(double), typeof(CustomStepperView), null);
        
        public double ButtonWidth {
            get {
                return ((double)(base.GetValue(ButtonWidthProperty)));
            }
            set {
                base.SetValue(ButtonWidthProperty, value);
            }
        }
        
        public static readonly global::Microsoft.Maui.Controls.BindableProperty ButtonHeightProperty = global::Microsoft.Maui.Controls.BindableProperty.Create("ButtonHeight", typeof(double), typeof(CustomStepperView), null);
        
        public double ButtonHeight {
            get {
                return ((double)(base.GetValue(ButtonHeightProperty)));
            }
            set {
                base.SetValue(ButtonHeightProperty, value);
            }
        }
        
        public static readonly global::Microsoft.Maui.Controls.BindableProperty MinimumProperty = global::Microsoft.Maui.Controls.BindableProperty.Create("Minimum", typeof(int), typeof(CustomStepperView), ((int)(0)));
        
        public int Minimum {
            get {
                return ((int)(base.GetValue(MinimumProperty)));
            }
            set {
                base.SetValue(MinimumProperty, value);
            }
        }
        
        public static readonly global::Microsoft.Maui.Controls.BindableProperty MaximumProperty = global::Microsoft.Maui.Controls.BindableProperty.Create("Maximum", typeof(int), typeof(CustomStepperView), ((int)(100)));
        
        public int Maximum {
            get {
                return ((int)(base.GetValue(MaximumProperty)));
            }
            set {
                base.SetValue(MaximumProperty, value);
            }
        }
        
        public static readonly global::Microsoft.Maui.Controls.BindableProperty ValueProperty = global::Microsoft.Maui.Controls.BindableProperty.Create("Value", typeof(double), typeof(CustomStepperView), null);
        
        public double Value {
            get {
                return ((double)(base.GetValue(ValueProperty)));
            }
            set {
                base.SetValue(ValueProperty, value);
            }
        }
        
        public static readonly global::Microsoft.Maui.Controls.BindableProperty ButtonBorderWidthProperty = global::Microsoft.Maui.Controls.BindableProperty.Create("ButtonBorderWidth", typeof(double), typeof(CustomStepperView), null);
        
        public double ButtonBorderWidth {
            get {
                return ((double)(base.GetValue(ButtonBorderWidthProperty)));
            }
            set {
                base.SetValue(ButtonBorderWidthProperty, value);
            }
        }
        
        public static readonly global::Microsoft.Maui.Controls.BindableProperty ButtonCornerRadiusProperty = global::Microsoft.Maui.Controls.BindableProperty.Create("ButtonCornerRadius", typeof(double), typeof(CustomStepperView), null);
        
        public double ButtonCornerRadius {
            get {
                return ((double)(base.GetValue(ButtonCornerRadiusProperty)));
            }
            set {
                base.SetValue(ButtonCornerRadiusProperty, value);
            }
        }
        
        public static readonly global::Microsoft.Maui.Controls.BindableProperty IncrementButtonCommandProperty = global::Microsoft.Maui.Controls.BindableProperty.Create("IncrementButtonCommand", typeof(global::System.Windows.Input.ICommand), typeof(CustomStepperView), null);
        
        public global::System.Windows.Input.ICommand IncrementButtonCommand {
            get {
                return ((global::System.Windows.Input.ICommand)(base.GetValue(IncrementButtonCommandProperty)));
            }
            set {
                base.SetValue(IncrementButtonCommandProperty, value);
            }
        }
        
        public static readonly global::Microsoft.Maui.Controls.BindableProperty DecrementButtonCommandProperty = global::Microsoft.Maui.Controls.BindableProperty.Create("DecrementButtonCommand", typeof(global::System.Windows.Input.ICommand), typeof(CustomStepperView), null);
        
        public global::System.Windows.Input.ICommand DecrementButtonCommand {
            get {
                return ((global::System.Windows.Input.ICommand)(base.GetValue(DecrementButtonCommandProperty)));
            }
            set {
                base.SetValue(DecrementButtonCommandProperty, value);
            }
        }
        
        public static readonly global::Microsoft.Maui.Controls.BindableProperty ButtonImageSourceProperty = global::Microsoft.Maui.Controls.BindableProperty.Create("ButtonImageSource", typeof(global::Microsoft.Maui.Controls.ImageSource), typeof(CustomStepperView), null);
        
        public global::Microsoft.Maui.Controls.ImageSource ButtonImageSource {
            get {
                return ((global::Microsoft.Maui.Controls.ImageSource)(base.GetValue(ButtonImageSourceProperty)));
            }
            set {
                base.SetValue(ButtonImageSourceProperty, value);
            }
        }
        
        public static readonly global::Microsoft.Maui.Controls.BindableProperty TextFontProperty = global::Microsoft.Maui.Controls.BindableProperty.Create("TextFont", typeof(string), typeof(CustomStepperView), null);
        
        public string TextFont {
            get {
                return ((string)(base.GetValue(TextFontProperty)));
            }
            set {
                base.SetValue(TextFontProperty, value);
            }
        }
        
        public static readonly global::Microsoft.Maui.Controls.BindableProperty TextSizeProperty = global::Microsoft.Maui.Controls.BindableProperty.Create("TextSize", typeof(double), typeof(CustomStepperView), null);
        
        public double TextSize {
            get {
                return ((double)(base.GetValue(TextSizeProperty)));
            }
            set {
                base.SetValue(TextSizeProperty, value);
            }
        }
        
        public static readonly global::Microsoft.Maui.Controls.BindableProperty TextColorProperty = global::Microsoft.Maui.Controls.BindableProperty.Create("TextColor", typeof(global::Microsoft.Maui.Graphics.Color), typeof(CustomStepperView), null);
        
        public global::Microsoft.Maui.Graphics.Color TextColor {
            get {
                return ((global::Microsoft.Maui.Graphics.Color)(base.GetValue(TextColorProperty)));
            }
            set {
                base.SetValue(TextColorProperty, value);
            }
        }
        
        public static readonly global::Microsoft.Maui.Controls.BindableProperty CountProperty = global::Microsoft.Maui.Controls.BindableProperty.Create("Count", typeof(int), typeof(CustomStepperView), null);
        
        public int Count {
            get {
                return ((int)(base.GetValue(CountProperty)));
            }
            set {
                base.SetValue(CountProperty, value);
            }
        }
        
        public static readonly global::Microsoft.Maui.Controls.BindableProperty SpacingProperty = global::Microsoft.Maui.Controls.BindableProperty.Create("Spacing", typeof(double), typeof(CustomStepperView), null);
        
        public double Spacing {
            get {
                return ((double)(base.GetValue(SpacingProperty)));
            }
            set {
                base.SetValue(SpacingProperty, value);
            }
        }
        
        public static readonly global::Microsoft.Maui.Controls.BindableProperty CommandParameterProperty = global::Microsoft.Maui.Controls.BindableProperty.Create("CommandParameter", typeof(object), typeof(CustomStepperView), null);
        
        public object CommandParameter {
            get {
                return ((object)(base.GetValue(CommandParameterProperty)));
            }
            set {
                base.SetValue(CommandParameterProperty, value);
            }
        }
    }
}
