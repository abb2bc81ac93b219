// Stand-in for CommunityToolkit.Maui.Core: the enums the app names.
namespace CommunityToolkit.Maui.Core;

public enum StatusBarStyle
{
    LightContent,
    DarkContent
}

public enum ExpandDirection
{
    Down,
    Up
}
