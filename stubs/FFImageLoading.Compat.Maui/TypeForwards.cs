// Stand-in for FFImageLoading.Compat.Maui: XAML names CachedImage in this assembly too; it is the one in FFImageLoading.Maui.
using System.Runtime.CompilerServices;

[assembly: TypeForwardedTo(typeof(FFImageLoading.Maui.CachedImage))]
