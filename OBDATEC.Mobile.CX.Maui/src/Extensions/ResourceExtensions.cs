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
            var resources = current switch { VisualElement visual => visual.Resources, Application application => application.Resources, _ => null };
            if (resources != null && resources.TryGetValue(key, out var value))
                return (T)value;
        }

        return Application.Current != null && Application.Current.Resources.TryGetValue(key, out var appValue) ? (T)appValue : default;
    }
}
