namespace OBDATEC.Mobile.CX.Maui.Models;

/// <summary>
/// The label shown for an enum value.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class FriendlyNameAttribute : Attribute
{
    public FriendlyNameAttribute(string name)
    {
        Name = name;
    }

    public string Name { get; }
}
