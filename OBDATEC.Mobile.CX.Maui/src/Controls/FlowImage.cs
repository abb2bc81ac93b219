/*
 * Measures an image so that its height follows the offered width at the aspect ratio of a stated
 * native image size.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Size = Microsoft.Maui.Graphics.Size;

namespace OBDATEC.Mobile.CX.Maui.Controls;

public class FlowImage : Image
{
    public static readonly BindableProperty NativeImageSizeProperty = BindableProperty.Create(nameof(NativeImageSize), typeof(Size), typeof(FlowImage), default(Size));

    public Size NativeImageSize
    {
        get => (Size)GetValue(NativeImageSizeProperty);
        set => SetValue(NativeImageSizeProperty, value);
    }

    protected override Size MeasureOverride(double widthConstraint, double heightConstraint)
    {
        Size nativeImageSize = NativeImageSize;
        double height = heightConstraint;
        // If either native dimension is zero or less, the height constraint is returned unchanged.
        if (nativeImageSize.Width > 0 && nativeImageSize.Height > 0)
        {
            // With a native size of 400×200 and a width constraint of 300, this gives 300 × (200 /
            // 400) = 150.
            height = widthConstraint * (nativeImageSize.Height / nativeImageSize.Width);
        }

        return new SizeRequest()
        {
            Request = new(widthConstraint, height)
        };
    }
}
