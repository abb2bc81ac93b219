namespace OBDATEC.Mobile.CX.Maui.Extensions;

public static class StringExtensions
{
    /// <summary>
    /// Reads the text of the app's embedded resource whose name ends with this one, e.g. "CardRulesScript.js".
    /// </summary>
    public static string GetResourceString(this string resourceName)
    {
        var assembly = typeof(StringExtensions).Assembly;
        var name = assembly.GetManifestResourceNames().First(n => n.EndsWith(resourceName, StringComparison.Ordinal));
        using var reader = new StreamReader(assembly.GetManifestResourceStream(name));
        return reader.ReadToEnd();
    }
}
