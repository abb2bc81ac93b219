namespace OBDATEC.Mobile.CX.Maui.Extensions;

public static class ResourceExtensions
{
    /// <summary>
    /// Looks a key up the way {StaticResource} does: the element's own resources, its parents', then the
    /// application's. A key found nowhere gives default(T).
    /// </summary>
    public static T GetResource<T>(this Element element, string key)
    {
        for (var current = element; current != null; current = current.Parent)
        {
            if (current is IResourcesProvider { IsResourcesCreated: true } provider && provider.Resources.TryGetValue(key, out var value))
                return (T)value;
        }

        return Application.Current != null && Application.Current.Resources.TryGetValue(key, out var appValue) ? (T)appValue : default;
    }
}
