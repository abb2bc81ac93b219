// Stand-in for FFImageLoading's CachedImage: a MAUI Image showing its Source, keeping the placeholders and downsampling flag (no image cache here).
using Microsoft.Maui.Controls;

namespace FFImageLoading.Maui;

/// <summary>
/// Placeholders are never shown here and nothing is downsampled, whereas FFImageLoading shows
/// LoadingPlaceholder while loading and ErrorPlaceholder after a failure.
/// </summary>
public class CachedImage : Image
{
    public static readonly BindableProperty DownsampleToViewSizeProperty =
        BindableProperty.Create(nameof(DownsampleToViewSize), typeof(bool), typeof(CachedImage));

    public static readonly BindableProperty ErrorPlaceholderProperty =
        BindableProperty.Create(nameof(ErrorPlaceholder), typeof(ImageSource), typeof(CachedImage));

    public static readonly BindableProperty LoadingPlaceholderProperty =
        BindableProperty.Create(nameof(LoadingPlaceholder), typeof(ImageSource), typeof(CachedImage));

    public bool DownsampleToViewSize
    {
        get => (bool)GetValue(DownsampleToViewSizeProperty);
        set => SetValue(DownsampleToViewSizeProperty, value);
    }

    public ImageSource ErrorPlaceholder
    {
        get => (ImageSource)GetValue(ErrorPlaceholderProperty);
        set => SetValue(ErrorPlaceholderProperty, value);
    }

    public ImageSource LoadingPlaceholder
    {
        get => (ImageSource)GetValue(LoadingPlaceholderProperty);
        set => SetValue(LoadingPlaceholderProperty, value);
    }
}
