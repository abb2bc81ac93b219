/*
 * Tints an Image by keeping one CommunityToolkit IconTintColorBehavior in its Behaviors, rebuilt
 * whenever the two-way TintColor changes; until a color is first set, no behavior is attached.
 */
using System.Linq;
using CommunityToolkit.Maui.Behaviors;

namespace OBDATEC.Mobile.CX.Maui.Controls
{
    public class ExtendedImage : Image
    {
        public static readonly BindableProperty TintColorProperty = BindableProperty.Create(
            propertyName: nameof(TintColor),
            returnType: typeof(Color),
            declaringType: typeof(ExtendedImage),
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: OnTintColorPropertyChanged);

        public Color TintColor
        {
            get => (Color)GetValue(TintColorProperty);
            set => SetValue(TintColorProperty, value);
        }

        /// <summary>
        /// Each change replaces the toolkit tint behavior with one carrying the new color. Casting newValue
        /// assumes a Color is assigned.
        /// </summary>
        private static void OnTintColorPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var image = (ExtendedImage)bindable;
            // ToList snapshots the matches first, because removing from Behaviors while
            // enumerating it directly would break the enumeration.
            foreach (var behavior in image.Behaviors.OfType<IconTintColorBehavior>().ToList())
                image.Behaviors.Remove(behavior);
            // Added only after the removals, leaving exactly one tint behavior on the image.
            image.Behaviors.Add(new IconTintColorBehavior {TintColor = (Color) newValue});
        }
        
    }
}
